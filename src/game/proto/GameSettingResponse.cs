/*
 * Decodes music, soundEffects and an int msg, the first two in the same order GameSettingRequest
 * writes them.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class GameSettingResponse : BaseReadProtocol
{
  public int music;
  public int soundEffects;
  public int msg;

  public GameSettingResponse() { }

  public override void Read(NetReaderStream netReader)
  { 
    music = netReader.ReadVaryInt();
    soundEffects = netReader.ReadVaryInt();
    msg = netReader.ReadVaryInt();
  }
}
}
