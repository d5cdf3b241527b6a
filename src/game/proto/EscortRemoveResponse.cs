/*
 * Deserializes a count and then that many strings into ids, appending to the list created in the
 * constructor. A count of 0 leaves the list empty.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortRemoveResponse : BaseReadProtocol
    {
        public List<string> ids;
        public EscortRemoveResponse()
        {
            ids = new List<string>();
        }
        public override void Read(NetReaderStream netReader)
        {
            int idsLength = netReader.ReadVaryInt();
            for(int idsIndex = 0; idsIndex < idsLength; idsIndex++)
            {
                var item = netReader.ReadString16();
                this.ids.Add(item);
            }
        }
    }
}
