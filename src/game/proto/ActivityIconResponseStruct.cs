/*
 * Decodes a paged activity-icon response from a NetReaderStream. It reads total, then a
 * count-prefixed list of ActivityIconStruct entries that each decode themselves from the same
 * reader, then code and msg. The reads must stay in exactly this order.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ActivityIconResponseStruct : BaseReadProtocol
{
  public int total;
  public List<ActivityIconStruct> rows;
  public int code;
  public string msg;

  public ActivityIconResponseStruct() 
  { 
    rows = new List<ActivityIconStruct>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    total = netReader.ReadVaryInt();
    int _len_rows = netReader.ReadVaryInt();
    for(int i = 0; i < _len_rows; i++)
    {
        ActivityIconStruct _rows = new ActivityIconStruct();
        _rows.Read(netReader);
        rows.Add(_rows);
    }

    code = netReader.ReadVaryInt();
    msg = netReader.ReadString16();
  }
}
}
