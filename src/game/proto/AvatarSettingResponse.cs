/*
 * Decodes avatarId and then msg; here msg is an int read with ReadVaryInt, not a string.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class AvatarSettingResponse : BaseReadProtocol
{
  public int avatarId;
  public int msg;

  public AvatarSettingResponse() { }

  public override void Read(NetReaderStream netReader)
  { 
    avatarId = netReader.ReadVaryInt();
    msg = netReader.ReadVaryInt();
  }
}
}
