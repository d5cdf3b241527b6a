/*
 * Decodes one reward group: title, month, then a count-prefixed list of ActivityItemsStruct.
 * ActivitySignInRuleStruct reads a list of these and ActivitySignInStruct reads a single one, both
 * through this Read.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityRewardStruct : BaseReadProtocol
{
  public string title;
  public int month;
  public List<ActivityItemsStruct> rewardList;

  public ActivityRewardStruct() 
  { 
    rewardList = new List<ActivityItemsStruct>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    title = netReader.ReadString16();
    month = netReader.ReadVaryInt();
    int _len_rewardList = netReader.ReadVaryInt();
    for(int i = 0; i < _len_rewardList; i++)
    {
        ActivityItemsStruct _rewardList = new ActivityItemsStruct();
        _rewardList.Read(netReader);
        rewardList.Add(_rewardList);
    }

  }
}
}
