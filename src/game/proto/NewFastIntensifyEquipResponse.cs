/*
 * Deserializes heroBagId, a length-prefixed list of EquipBagInfoStruct entries, and then a
 * FightAttributeStruct, with each nested struct reading its own fields from the shared stream.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewFastIntensifyEquipResponse : BaseReadProtocol
    {
        public string heroBagId;
        public List<EquipBagInfoStruct> equipBagIds;
        public FightAttributeStruct fightStruct;
        public NewFastIntensifyEquipResponse()
        {
            equipBagIds = new List<EquipBagInfoStruct>();
            fightStruct = new FightAttributeStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            heroBagId = netReader.ReadString16();
            // Entries are appended to the list from the constructor. fightStruct is read only
            // after the last entry, so each entry must consume exactly its own data.
            int equipBagIdsLength = netReader.ReadVaryInt();
            for(int equipBagIdsIndex = 0; equipBagIdsIndex < equipBagIdsLength; equipBagIdsIndex++)
            {
                var item = new EquipBagInfoStruct();
                item.Read(netReader);
                this.equipBagIds.Add(item);
            }
            fightStruct.Read(netReader);
        }
    }
}
