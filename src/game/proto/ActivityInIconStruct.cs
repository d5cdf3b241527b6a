/*
 * Decodes one activity entry as four strings followed by two ints, read in that order. The order
 * is the wire layout, so swapping any two reads assigns the following bytes to the wrong fields.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityInIconStruct : BaseReadProtocol
{
  public string activityId;
  public string name;
  public string icon;
  public string banner;
  public int type;
  public int activitySwitch;

  public ActivityInIconStruct() { }

  public override void Read(NetReaderStream netReader)
  { 
    activityId = netReader.ReadString16();
    name = netReader.ReadString16();
    icon = netReader.ReadString16();
    banner = netReader.ReadString16();
    type = netReader.ReadVaryInt();
    activitySwitch = netReader.ReadVaryInt();
  }
}
}
