/*
 * Decodes a count-prefixed list of ShopItemStruct entries, then a separate count field read after
 * the last entry. The loop length and count are distinct values and need not match.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ShopListResponse : BaseReadProtocol
{
  public List<ShopItemStruct> list;
  public int count;

  public ShopListResponse() 
  { 
    list = new List<ShopItemStruct>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    int _len_list = netReader.ReadVaryInt();
    for(int i = 0; i < _len_list; i++)
    {
        ShopItemStruct _list = new ShopItemStruct();
        _list.Read(netReader);
        list.Add(_list);
    }

    count = netReader.ReadVaryInt();
  }
}
}
