/*
 * Encodes only sceneId as one number, the same layout as RuinsFightOverRequest.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class RuinsFightRequest : BaseWriteProtocol
{
  public int sceneId;

  public RuinsFightRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteVaryNum(sceneId);
  }
}
}
