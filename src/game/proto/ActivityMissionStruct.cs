/*
 * Decodes one mission as nine scalar fields in fixed order, then a count-prefixed list of
 * ActivityItemsStruct rewards. It is the element type of ActivityMissionRuleStruct.missionList, so
 * its Read must consume exactly its own bytes for the next mission to start at the right place.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityMissionStruct : BaseReadProtocol
{
  public int sort;
  public int type;
  public int id;
  public string text;
  public int progress1;
  public int progress2;
  public int progress;
  public int status;
  public int forwardId;
  public List<ActivityItemsStruct> rewardList;

  public ActivityMissionStruct() 
  { 
    rewardList = new List<ActivityItemsStruct>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    sort = netReader.ReadVaryInt();
    type = netReader.ReadVaryInt();
    id = netReader.ReadVaryInt();
    text = netReader.ReadString16();
    progress1 = netReader.ReadVaryInt();
    progress2 = netReader.ReadVaryInt();
    progress = netReader.ReadVaryInt();
    status = netReader.ReadVaryInt();
    forwardId = netReader.ReadVaryInt();
    // The reward count comes after forwardId; a count of 3 makes three ActivityItemsStruct reads
    // in a row.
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
