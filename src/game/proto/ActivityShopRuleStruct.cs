/*
 * Decodes an activity shop's rule: name, description, shop and refresh settings, then a
 * count-prefixed list of ActivityShopStruct items read one after another from the same reader.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityShopRuleStruct : BaseReadProtocol
{
  public string name;
  public string describe;
  public int shopNum;
  public int refreshType;
  public int refresh;
  public int freeRefreshTimes;
  public int refreshCostSwitch;
  public int refreshCost;
  public int refreshCostNum;
  public List<ActivityShopStruct> list;

  public ActivityShopRuleStruct() 
  { 
    list = new List<ActivityShopStruct>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    name = netReader.ReadString16();
    describe = netReader.ReadString16();
    shopNum = netReader.ReadVaryInt();
    refreshType = netReader.ReadVaryInt();
    refresh = netReader.ReadVaryInt();
    freeRefreshTimes = netReader.ReadVaryInt();
    refreshCostSwitch = netReader.ReadVaryInt();
    refreshCost = netReader.ReadVaryInt();
    refreshCostNum = netReader.ReadVaryInt();
    // The list count sits after refreshCostNum. Reading one field too many or too few before it
    // would misread the count and every item after it. A count of zero or less yields an empty
    // list.
    int _len_list = netReader.ReadVaryInt();
    for(int i = 0; i < _len_list; i++)
    {
        ActivityShopStruct _list = new ActivityShopStruct();
        _list.Read(netReader);
        list.Add(_list);
    }

  }
}
}
