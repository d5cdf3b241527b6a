/*
 * Decodes one item in an activity shop list as nine fields in fixed order. ActivityShopRuleStruct
 * calls Read once per list element, so each call must consume exactly this entry's bytes for the
 * next entry to line up.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityShopStruct : BaseReadProtocol
{
  public int itemId;
  public string itemName;
  public int itemNum;
  public int costId;
  public int costNum;
  public int discont;
  public int price;
  public int buyLimit;
  public int itemRate;

  public ActivityShopStruct() { }

  public override void Read(NetReaderStream netReader)
  { 
    itemId = netReader.ReadVaryInt();
    itemName = netReader.ReadString16();
    itemNum = netReader.ReadVaryInt();
    costId = netReader.ReadVaryInt();
    costNum = netReader.ReadVaryInt();
    discont = netReader.ReadVaryInt();
    price = netReader.ReadVaryInt();
    buyLimit = netReader.ReadVaryInt();
    itemRate = netReader.ReadVaryInt();
  }
}
}
