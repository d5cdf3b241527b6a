/*
 * Serializes heroBagId, followed by equipBagIds as a count and then each string.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewGetWarPowerByEquipRequest : BaseWriteProtocol
    {
        public string heroBagId;
        public List<string> equipBagIds;
        public NewGetWarPowerByEquipRequest()
        {
            equipBagIds = new List<string>();
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(heroBagId);
            // The constructor creates the list, so an untouched request sends heroBagId and a
            // count of 0. Three ids would send 3 and then three strings.
            int equipBagIdsLength = equipBagIds.Count;
            netWriter.WriteVaryNum(equipBagIdsLength);
            for(int equipBagIdsIndex = 0; equipBagIdsIndex < equipBagIdsLength; equipBagIdsIndex++)
            {
                netWriter.WriteString16(equipBagIds[equipBagIdsIndex]);
            }
        }
    }
}
