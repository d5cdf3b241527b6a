/*
 * Decodes a recharge result: a count-prefixed list of ItemStruct, then result, type, time as a
 * 64-bit ReadInt64 value, and oid. The list comes first, so its element reads must end exactly
 * where result begins.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class RechargeCardResponse : BaseReadProtocol
{
  public List<ItemStruct> list;
  public int result;
  public int type;
  public long time;
  public string oid;

  public RechargeCardResponse() 
  { 
    list = new List<ItemStruct>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    int _len_list = netReader.ReadVaryInt();
    for(int i = 0; i < _len_list; i++)
    {
        ItemStruct _list = new ItemStruct();
        _list.Read(netReader);
        list.Add(_list);
    }

    result = netReader.ReadVaryInt();
    type = netReader.ReadVaryInt();
    time = netReader.ReadInt64();
    oid = netReader.ReadString16();
  }
}
}
