/*
 * Deserializes equipBagId, a count-prefixed list of EquipAttributeStruct entries into aList, and
 * then the FightAttributeStruct held in fightStrcut.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class ReplaceEquipAttributeResponse : BaseReadProtocol
    {
        public string equipBagId;
        public List<EquipAttributeStruct> aList;
        public FightAttributeStruct fightStrcut;
        public ReplaceEquipAttributeResponse()
        {
            aList = new List<EquipAttributeStruct>();
            fightStrcut = new FightAttributeStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            equipBagId = netReader.ReadString16();
            // Entries are appended to the list made in the constructor, and fightStrcut is read
            // only after the last one.
            int aListLength = netReader.ReadVaryInt();
            for(int aListIndex = 0; aListIndex < aListLength; aListIndex++)
            {
                var item = new EquipAttributeStruct();
                item.Read(netReader);
                this.aList.Add(item);
            }
            fightStrcut.Read(netReader);
        }
    }
}
