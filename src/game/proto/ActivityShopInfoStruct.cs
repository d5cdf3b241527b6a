/*
 * Decodes one activity shop entry as soleId, item, cost and price fields, then buyLimit and
 * residueBuyCount. It matches ActivityShopStruct's layout except for the leading soleId string and
 * the final residueBuyCount in place of itemRate, so the two cannot read each other's data.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityShopInfoStruct : BaseReadProtocol
{
  public string soleId;
  public int itemId;
  public string itemName;
  public int itemNum;
  public int costId;
  public int costNum;
  public int discont;
  public int price;
  public int buyLimit;
  public int residueBuyCount;

  public ActivityShopInfoStruct() { }

  public override void Read(NetReaderStream netReader)
  { 
    soleId = netReader.ReadString16();
    itemId = netReader.ReadVaryInt();
    itemName = netReader.ReadString16();
    itemNum = netReader.ReadVaryInt();
    costId = netReader.ReadVaryInt();
    costNum = netReader.ReadVaryInt();
    discont = netReader.ReadVaryInt();
    price = netReader.ReadVaryInt();
    buyLimit = netReader.ReadVaryInt();
    residueBuyCount = netReader.ReadVaryInt();
  }
}
}
