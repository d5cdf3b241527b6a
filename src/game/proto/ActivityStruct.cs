/*
 * Decodes one activity row: type, the two strings setting and activity, activitySwitch and iconId,
 * in that order. ActivityResponseStruct reads one per list element.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityStruct : BaseReadProtocol
{
  public int type;
  public string setting;
  public string activity;
  public int activitySwitch;
  public int iconId;

  public ActivityStruct() { }

  public override void Read(NetReaderStream netReader)
  { 
    type = netReader.ReadVaryInt();
    setting = netReader.ReadString16();
    activity = netReader.ReadString16();
    activitySwitch = netReader.ReadVaryInt();
    iconId = netReader.ReadVaryInt();
  }
}
}
