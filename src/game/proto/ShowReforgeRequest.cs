/*
 * Encodes bagIds as a count followed by each string in list order, the same layout
 * ReforgeConfirmRequest uses. An empty list writes just a zero count.
 */
using System.Collections.Generic;
using com.fentavan.stream;
using com.fentavan.net.socket;
using game.proto;
namespace game.proto
{
public class ShowReforgeRequest : BaseWriteProtocol
{
  public List<string> bagIds;

  public ShowReforgeRequest() 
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
