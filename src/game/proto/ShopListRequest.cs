/*
 * Encodes only type, as one number written with WriteVaryNum. RefreshShopListRequest also sends
 * type first.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ShopListRequest : BaseWriteProtocol
{
  public int type;

  public ShopListRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteVaryNum(type);
  }
}
}
