/*
 * Encodes the nickname as one string with WriteString16; it is the request's only content.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class NicknameSettingRequest : BaseWriteProtocol
{
  public string nickname;

  public NicknameSettingRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteString16(nickname);
  }
}
}
