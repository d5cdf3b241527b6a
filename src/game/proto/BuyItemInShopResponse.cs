/*
 * Decodes the int msg, then count, then the id string; BuyItemInShopRequest also sends an id
 * string.
 */
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class BuyItemInShopResponse : BaseReadProtocol
{
  public int msg;
  public int count;
  public string id;

  public BuyItemInShopResponse() { }

  public override void Read(NetReaderStream netReader)
  { 
    msg = netReader.ReadVaryInt();
    count = netReader.ReadVaryInt();
    id = netReader.ReadString16();
  }
}
}
