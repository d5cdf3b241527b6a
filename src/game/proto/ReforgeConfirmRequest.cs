/*
 * Encodes the bagIds list as its count followed by each id as a string, in list order. An empty
 * list sends only a zero count.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ReforgeConfirmRequest : BaseWriteProtocol
{
  public List<string> bagIds;

  public ReforgeConfirmRequest() 
  { 
    bagIds = new List<string>();
  }

  public override void Write(NetWriterStream netWriter)
  {
    int _len_bagIds = bagIds.Count;
    netWriter.WriteVaryNum(_len_bagIds);
    for(int i = 0; i < _len_bagIds; i++)
    {
        netWriter.WriteString16(bagIds[i]);
    }
  }
}
}
