/*
 * Encodes a shop purchase as three numbers, type, itemId and count, followed by the string id,
 * written in that order.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class BuyItemInShopRequest : BaseWriteProtocol
{
  public int type;
  public int itemId;
  public int count;
  public string id;

  public BuyItemInShopRequest() { }

  public override void Write(NetWriterStream netWriter)
  {
    netWriter.WriteVaryNum(type);
    netWriter.WriteVaryNum(itemId);
    netWriter.WriteVaryNum(count);
    netWriter.WriteString16(id);
  }
}
}
