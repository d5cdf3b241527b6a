/*
 * Decodes a sign-in record with the same fields as ActivitySignInRuleStruct, except that reward is
 * a single ActivityRewardStruct read in place with no count before it. The constructor creates
 * reward so that Read can decode into it.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivitySignInStruct : BaseReadProtocol
{
  public int type;
  public int days;
  public int ruleId;
  public ActivityRewardStruct reward;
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

  public ActivitySignInStruct() 
  { 
    reward = new ActivityRewardStruct();
  }

  public override void Read(NetReaderStream netReader)
  { 
    type = netReader.ReadVaryInt();
    days = netReader.ReadVaryInt();
    ruleId = netReader.ReadVaryInt();
    // reward.Read consumes the reward's title, month and item list before receiveSwitch is read.
    // The instance from the constructor is reused, and its rewardList is appended to.
    reward.Read(netReader);
    receiveSwitch = netReader.ReadVaryInt();
    receiveSetting = netReader.ReadVaryInt();
    receiveParam = netReader.ReadVaryInt();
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
