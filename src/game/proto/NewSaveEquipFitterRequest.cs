/*
 * Serializes heroBagId, followed by equipBagIdList as a count and then each string id.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewSaveEquipFitterRequest : BaseWriteProtocol
    {
        public string heroBagId;
        public List<string> equipBagIdList;
        public NewSaveEquipFitterRequest()
        {
            equipBagIdList = new List<string>();
        }
        public override void Write(NetWriterStream netWriter)
        {
            netWriter.WriteString16(heroBagId);
            // The constructor creates the list, so the count is 0 when nothing is added. The ids
            // keep their list order on the wire.
            int equipBagIdListLength = equipBagIdList.Count;
            netWriter.WriteVaryNum(equipBagIdListLength);
            for(int equipBagIdListIndex = 0; equipBagIdListIndex < equipBagIdListLength; equipBagIdListIndex++)
            {
                netWriter.WriteString16(equipBagIdList[equipBagIdListIndex]);
            }
        }
    }
}
