/*
 * Decodes one activity icon entry as six fields in fixed order. ActivityIconResponseStruct calls
 * Read once per list element, so reordering the reads here shifts every later field of that
 * response.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityIconStruct : BaseReadProtocol
{
  public int id;
  public string name;
  public string icon;
  public int type;
  public int iconSwitch;
  public int sort;

  public ActivityIconStruct() { }

  public override void Read(NetReaderStream netReader)
  { 
    id = netReader.ReadVaryInt();
    name = netReader.ReadString16();
    icon = netReader.ReadString16();
    type = netReader.ReadVaryInt();
    iconSwitch = netReader.ReadVaryInt();
    sort = netReader.ReadVaryInt();
  }
}
}
