/*
 * Decodes a message holding only msg, one int read with ReadVaryInt.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class NicknameSettingResponse : BaseReadProtocol
{
  public int msg;

  public NicknameSettingResponse() { }

  public override void Read(NetReaderStream netReader)
  { 
    msg = netReader.ReadVaryInt();
  }
}
}
