/*
 * Decodes one reward item as id, amount and name. ActivityMissionStruct and ActivityRewardStruct
 * fill their reward lists by calling this Read once per entry.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityItemsStruct : BaseReadProtocol
{
  public int itemId;
  public int itemAmount;
  public string name;

  public ActivityItemsStruct() { }

  public override void Read(NetReaderStream netReader)
  { 
    itemId = netReader.ReadVaryInt();
    itemAmount = netReader.ReadVaryInt();
    name = netReader.ReadString16();
  }
}
}
