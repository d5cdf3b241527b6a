/*
 * Decodes a count-prefixed list of ResetItemStruct entries, each reading itself from the shared
 * reader, and appends them to list. ShowResolveResponse reads the identical layout.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ShowReforgeResponse : BaseReadProtocol
{
  public List<ResetItemStruct> list;

  public ShowReforgeResponse() 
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
