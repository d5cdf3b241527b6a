/*
 * Deserializes a count followed by that many EscortHaterStruct entries, each filling itself
 * through its own Read.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortHaterListResponse : BaseReadProtocol
    {
        public List<EscortHaterStruct> list;
        public EscortHaterListResponse()
        {
            list = new List<EscortHaterStruct>();
        }
        public override void Read(NetReaderStream netReader)
        {
            // Entries are appended to the list made in the constructor, so reading twice into one
            // instance would mix two responses.
            int listLength = netReader.ReadVaryInt();
            for(int listIndex = 0; listIndex < listLength; listIndex++)
            {
                var item = new EscortHaterStruct();
                item.Read(netReader);
                this.list.Add(item);
            }
        }
    }
}
