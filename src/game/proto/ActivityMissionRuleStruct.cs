/*
 * Decodes a mission rule: a type followed by a count-prefixed list of ActivityMissionStruct, each
 * decoding its own fields and reward list from the shared reader. Entries are appended to
 * missionList and never cleared.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityMissionRuleStruct : BaseReadProtocol
{
  public int type;
  public List<ActivityMissionStruct> missionList;

  public ActivityMissionRuleStruct() 
  { 
    missionList = new List<ActivityMissionStruct>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    type = netReader.ReadVaryInt();
    int _len_missionList = netReader.ReadVaryInt();
    for(int i = 0; i < _len_missionList; i++)
    {
        ActivityMissionStruct _missionList = new ActivityMissionStruct();
        _missionList.Read(netReader);
        missionList.Add(_missionList);
    }

  }
}
}
