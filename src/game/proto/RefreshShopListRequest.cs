/*
 * Encodes type and then refreshType as two numbers with WriteVaryNum. Both are sent even when they
 * are zero.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class RefreshShopListRequest : BaseWriteProtocol
{
  public int type;
  public int refreshType;

  public RefreshShopListRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteVaryNum(type);
    netWriter.WriteVaryNum(refreshType);
  }
}
}
