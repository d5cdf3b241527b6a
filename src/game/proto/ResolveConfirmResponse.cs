/*
 * Decodes result first, then a count-prefixed list of id strings. A count of 2 reads two strings
 * into ids, and a count of zero or less leaves ids empty.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ResolveConfirmResponse : BaseReadProtocol
{
  public int result;
  public List<string> ids;

  public ResolveConfirmResponse() 
  { 
    ids = new List<string>();
  }

  public override void Read(NetReaderStream netReader)
  { 
    result = netReader.ReadVaryInt();
    int _len_ids = netReader.ReadVaryInt();
    for(int i = 0; i < _len_ids; i++)
    {
        string _ids = netReader.ReadString16();
        ids.Add(_ids);
    }

  }
}
}
