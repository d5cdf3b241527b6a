/*
 * Decodes a count-prefixed list of ResetItemStruct entries and nothing more. A count of 3 runs
 * ResetItemStruct.Read three times in a row on the shared reader.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ShowResolveResponse : BaseReadProtocol
{
  public List<ResetItemStruct> list;

  public ShowResolveResponse() 
  { 
    list = new List<ResetItemStruct>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    int _len_list = netReader.ReadVaryInt();
    for(int i = 0; i < _len_list; i++)
    {
        ResetItemStruct _list = new ResetItemStruct();
        _list.Read(netReader);
        list.Add(_list);
    }

  }
}
}
