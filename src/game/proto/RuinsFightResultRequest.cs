/*
 * Encodes sceneId followed by teamIndex as two numbers. RuinsFightResultResponse reads the same
 * two fields first.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class RuinsFightResultRequest : BaseWriteProtocol
{
  public int sceneId;
  public int teamIndex;

  public RuinsFightResultRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteVaryNum(sceneId);
    netWriter.WriteVaryNum(teamIndex);
  }
}
}
