/*
 * Decodes a message holding only win, one int read with ReadVaryInt.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class RuinsFightOverResponse : BaseReadProtocol
{
  public int win;

  public RuinsFightOverResponse() { }

  public override void Read(NetReaderStream netReader)
  { 
    win = netReader.ReadVaryInt();
  }
}
}
