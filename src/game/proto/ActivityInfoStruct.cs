/*
 * Decodes one activity's details, chaining into nested decoders. It reads the scalar fields, a
 * count-prefixed int list and one more int. It then has the sign-in rule and the mission rule
 * decode in turn, each starting where the previous step left the shared reader.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityInfoStruct : BaseReadProtocol
{
  public int id;
  public string name;
  public int type;
  public List<int> progressSignInOne;
  public int progressSignInTwo;
  public ActivitySignInRuleStruct signIn;
  public ActivityMissionRuleStruct mission;

  public ActivityInfoStruct() 
  { 
    progressSignInOne = new List<int>();
    signIn = new ActivitySignInRuleStruct();
    mission = new ActivityMissionRuleStruct();
  }

  public override void Read(NetReaderStream netReader)
  { 
    id = netReader.ReadVaryInt();
    name = netReader.ReadString16();
    type = netReader.ReadVaryInt();
    // A count of zero or below leaves progressSignInOne empty, because the loop body never runs.
    int _len_progressSignInOne = netReader.ReadVaryInt();
    for(int i = 0; i < _len_progressSignInOne; i++)
    {
        int _progressSignInOne = netReader.ReadVaryInt();
        progressSignInOne.Add(_progressSignInOne);
    }

    progressSignInTwo = netReader.ReadVaryInt();
    signIn.Read(netReader);
    mission.Read(netReader);
  }
}
}
