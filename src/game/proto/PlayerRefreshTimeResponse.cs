/*
 * Decodes a count-prefixed list of ShopRefreshTimeStruct entries, each reading itself from the
 * shared reader. Nothing follows the list, and a zero or negative count leaves list empty.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class PlayerRefreshTimeResponse : BaseReadProtocol
{
  public List<ShopRefreshTimeStruct> list;

  public PlayerRefreshTimeResponse() 
  { 
    list = new List<ShopRefreshTimeStruct>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    int _len_list = netReader.ReadVaryInt();
    for(int i = 0; i < _len_list; i++)
    {
        ShopRefreshTimeStruct _list = new ShopRefreshTimeStruct();
        _list.Read(netReader);
        list.Add(_list);
    }

  }
}
}
