/*
 * Encodes an avatar change request as the single avatarId number, written with WriteVaryNum.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class AvatarSettingRequest : BaseWriteProtocol
{
  public int avatarId;

  public AvatarSettingRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteVaryNum(avatarId);
  }
}
}
