/*
 * Encodes music and then soundEffects as two numbers. Both are always written, even when left at
 * zero.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class GameSettingRequest : BaseWriteProtocol
{
  public int music;
  public int soundEffects;

  public GameSettingRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteVaryNum(music);
    netWriter.WriteVaryNum(soundEffects);
  }
}
}
