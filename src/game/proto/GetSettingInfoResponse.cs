/*
 * Decodes two values from the reader, the int qq and then the string qqKey, in that order.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class GetSettingInfoResponse : BaseReadProtocol
{
  public int qq;
  public string qqKey;

  public GetSettingInfoResponse() { }

  public override void Read(NetReaderStream netReader)
  { 
    qq = netReader.ReadVaryInt();
    qqKey = netReader.ReadString16();
  }
}
}
