/*
 * Deserializes an int result, followed by a count and that many string ids, which are appended to
 * the equipBagIds list created in the constructor.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class OpenBoxEquipResponse : BaseReadProtocol
    {
        public int result;
        public List<string> equipBagIds;
        public OpenBoxEquipResponse()
        {
            equipBagIds = new List<string>();
        }
        public override void Read(NetReaderStream netReader)
        {
            result = netReader.ReadVaryInt();
            // A count of 0 leaves equipBagIds empty rather than null.
            int equipBagIdsLength = netReader.ReadVaryInt();
            for(int equipBagIdsIndex = 0; equipBagIdsIndex < equipBagIdsLength; equipBagIdsIndex++)
            {
                var item = netReader.ReadString16();
                this.equipBagIds.Add(item);
            }
        }
    }
}
