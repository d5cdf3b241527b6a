/*
 * Deserializes equipBagId and then a count-prefixed list of EquipAttributeStruct entries into
 * aList, with each entry parsing itself through its own Read.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class SophisticationHeroEquipResponse : BaseReadProtocol
    {
        public string equipBagId;
        public List<EquipAttributeStruct> aList;
        public SophisticationHeroEquipResponse()
        {
            aList = new List<EquipAttributeStruct>();
        }
        public override void Read(NetReaderStream netReader)
        {
            equipBagId = netReader.ReadString16();
            // aList comes from the constructor and is only appended to, so a zero count leaves it
            // empty.
            int aListLength = netReader.ReadVaryInt();
            for(int aListIndex = 0; aListIndex < aListLength; aListIndex++)
            {
                var item = new EquipAttributeStruct();
                item.Read(netReader);
                this.aList.Add(item);
            }
        }
    }
}
