/*
 * Decodes a sign-in rule: type, days and ruleId, then a count-prefixed list of
 * ActivityRewardStruct, then the receive and resign settings. ActivityInfoStruct holds one
 * instance and calls Read on it after its own fields.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivitySignInRuleStruct : BaseReadProtocol
{
  public int type;
  public int days;
  public int ruleId;
  public List<ActivityRewardStruct> reward;
  public int receiveSwitch;
  public int receiveSetting;
  public int receiveParam;
  public double receiveRate;
  public int receiveType;
  public string receiveTips;
  public int resignSwitch;
  public int resignSetting;
  public int resignParam;
  public int resignId;
  public int resignNum;

  public ActivitySignInRuleStruct() 
  { 
    reward = new List<ActivityRewardStruct>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    type = netReader.ReadVaryInt();
    days = netReader.ReadVaryInt();
    ruleId = netReader.ReadVaryInt();
    // Unlike ActivitySignInStruct, which reads one reward directly, this rule reads a count first
    // and then that many rewards. A count of 2 means two ActivityRewardStruct reads before
    // receiveSwitch.
    int _len_reward = netReader.ReadVaryInt();
    for(int i = 0; i < _len_reward; i++)
    {
        ActivityRewardStruct _reward = new ActivityRewardStruct();
        _reward.Read(netReader);
        reward.Add(_reward);
    }

    receiveSwitch = netReader.ReadVaryInt();
    receiveSetting = netReader.ReadVaryInt();
    receiveParam = netReader.ReadVaryInt();
    // receiveRate is the only field here read with ReadVaryDouble.
    receiveRate = netReader.ReadVaryDouble();
    receiveType = netReader.ReadVaryInt();
    receiveTips = netReader.ReadString16();
    resignSwitch = netReader.ReadVaryInt();
    resignSetting = netReader.ReadVaryInt();
    resignParam = netReader.ReadVaryInt();
    resignId = netReader.ReadVaryInt();
    resignNum = netReader.ReadVaryInt();
  }
}
}
