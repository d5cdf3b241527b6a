/*
 * Decodes an announcement list response: total, a count-prefixed list of AnnouncementStruct, then
 * code and msg. Its layout matches the activity and icon responses except for the element type,
 * but each class reads independently, so a change to one leaves the others unchanged.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class AnnouncementResponseStruct : BaseReadProtocol
{
  public int total;
  public List<AnnouncementStruct> rows;
  public int code;
  public string msg;

  public AnnouncementResponseStruct() 
  { 
    rows = new List<AnnouncementStruct>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    total = netReader.ReadVaryInt();
    int _len_rows = netReader.ReadVaryInt();
    for(int i = 0; i < _len_rows; i++)
    {
        AnnouncementStruct _rows = new AnnouncementStruct();
        _rows.Read(netReader);
        rows.Add(_rows);
    }

    code = netReader.ReadVaryInt();
    msg = netReader.ReadString16();
  }
}
}
