/*
 * Deserializes equipBagId, three ints, a count-prefixed list of EquipAttributeStruct entries into
 * addList, and then the HeroAttrStruct made in the constructor.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewIntensifyEquipResponse : BaseReadProtocol
    {
        public string equipBagId;
        public int equipLv;
        public int warPower;
        public int IntensifyExp;
        public List<EquipAttributeStruct> addList;
        public HeroAttrStruct panelStruct;
        public NewIntensifyEquipResponse()
        {
            addList = new List<EquipAttributeStruct>();
            panelStruct = new HeroAttrStruct();
        }
        public override void Read(NetReaderStream netReader)
        {
            equipBagId = netReader.ReadString16();
            equipLv = netReader.ReadVaryInt();
            warPower = netReader.ReadVaryInt();
            IntensifyExp = netReader.ReadVaryInt();
            // addList is filled by appending, and panelStruct is read right after the final entry.
            // Entry parsing and struct parsing advance one shared stream position, so each must
            // consume exactly its own data.
            int addListLength = netReader.ReadVaryInt();
            for(int addListIndex = 0; addListIndex < addListLength; addListIndex++)
            {
                var item = new EquipAttributeStruct();
                item.Read(netReader);
                this.addList.Add(item);
            }
            panelStruct.Read(netReader);
        }
    }
}
