/*
 * Decodes an activity's settings in one flat pass. It reads the display strings, four times, the
 * reset values, the activity id and text, and then the join limits. Nothing is nested, so the
 * order of the reads alone defines the wire layout.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivitySettingStruct : BaseReadProtocol
{
  public string id;
  public int type;
  public string menuTitle;
  public string icon;
  public string banner;
  public string activityTitle;
  public long startTime;
  public long endTime;
  public long startShowTime;
  public long endShowTime;
  public int resetSetting;
  public int resetTime;
  public string activityId;
  public string activityText;
  public int joinType;
  public int joinLevelStart;
  public int joinLevelEnd;
  public int joinRechargeStart;
  public int joinRechargeEnd;
  public int joinPlayerType;
  public int joinDays;

  public ActivitySettingStruct() { }

  public override void Read(NetReaderStream netReader)
  { 
    id = netReader.ReadString16();
    type = netReader.ReadVaryInt();
    menuTitle = netReader.ReadString16();
    icon = netReader.ReadString16();
    banner = netReader.ReadString16();
    activityTitle = netReader.ReadString16();
    // These four times are read with ReadInt64 rather than ReadVaryInt, so they can hold values
    // beyond the int range. Changing their type means changing both the field and this call
    // together.
    startTime = netReader.ReadInt64();
    endTime = netReader.ReadInt64();
    startShowTime = netReader.ReadInt64();
    endShowTime = netReader.ReadInt64();
    resetSetting = netReader.ReadVaryInt();
    resetTime = netReader.ReadVaryInt();
    activityId = netReader.ReadString16();
    activityText = netReader.ReadString16();
    joinType = netReader.ReadVaryInt();
    joinLevelStart = netReader.ReadVaryInt();
    joinLevelEnd = netReader.ReadVaryInt();
    joinRechargeStart = netReader.ReadVaryInt();
    joinRechargeEnd = netReader.ReadVaryInt();
    joinPlayerType = netReader.ReadVaryInt();
    joinDays = netReader.ReadVaryInt();
  }
}
}
