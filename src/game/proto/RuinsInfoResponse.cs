/*
 * Decodes a message holding only sceneId, one int read with ReadVaryInt.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class RuinsInfoResponse : BaseReadProtocol
{
  public int sceneId;

  public RuinsInfoResponse() { }

  public override void Read(NetReaderStream netReader)
  { 
    sceneId = netReader.ReadVaryInt();
  }
}
}
