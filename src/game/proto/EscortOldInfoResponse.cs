/*
 * Deserializes a count followed by that many EscortOldInfoStruct entries, each parsed by its own
 * Read and appended to the list created in the constructor.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class EscortOldInfoResponse : BaseReadProtocol
    {
        public List<EscortOldInfoStruct> list;
        public EscortOldInfoResponse()
        {
            list = new List<EscortOldInfoStruct>();
        }
        public override void Read(NetReaderStream netReader)
        {
            int listLength = netReader.ReadVaryInt();
            for(int listIndex = 0; listIndex < listLength; listIndex++)
            {
                var item = new EscortOldInfoStruct();
                item.Read(netReader);
                this.list.Add(item);
            }
        }
    }
}
