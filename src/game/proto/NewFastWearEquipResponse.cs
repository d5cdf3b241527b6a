/*
 * Deserializes heroBagId, then a count-prefixed list of string ids into equipBagIds, then the
 * FightAttributeStruct created in the constructor.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewFastWearEquipResponse : BaseReadProtocol
    {
        public string heroBagId;
        public List<string> equipBagIds;
        public FightAttributeStruct fightStruct;
        public NewFastWearEquipResponse()
        {
            equipBagIds = new List<string>();
            fightStruct = new FightAttributeStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            heroBagId = netReader.ReadString16();
            // For example, a count of 2 reads two strings before fightStruct. Read appends to the
            // list, so use one instance per message.
            int equipBagIdsLength = netReader.ReadVaryInt();
            for(int equipBagIdsIndex = 0; equipBagIdsIndex < equipBagIdsLength; equipBagIdsIndex++)
            {
                var item = netReader.ReadString16();
                this.equipBagIds.Add(item);
            }
            fightStruct.Read(netReader);
        }
    }
}
