/*
 * Deserializes heroBagId followed by four count-prefixed lists read back to back: two lists of
 * strings, then EquipFitterHeroStruct entries, then EquipFitterEquipStruct entries. Each list has
 * its own count, so the lists may differ in length. Each list is created in the constructor and
 * filled by appending. The lists must be read in this order, because every count sits right after
 * the previous list's last item.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;
using game.proto;

namespace game.proto
{
    public class NewSaveEquipFitterResponse : BaseReadProtocol
    {
        public string heroBagId;
        public List<string> equipBagIdListOriginal;
        public List<string> equipBagIdList;
        public List<EquipFitterHeroStruct> heroList;
        public List<EquipFitterEquipStruct> equipList;
        public NewSaveEquipFitterResponse()
        {
            equipBagIdListOriginal = new List<string>();
            equipBagIdList = new List<string>();
            heroList = new List<EquipFitterHeroStruct>();
            equipList = new List<EquipFitterEquipStruct>();
        }
        public override void Read(NetReaderStream netReader)
        {
            heroBagId = netReader.ReadString16();
            // For example, counts 2, 2, 1, 0 read two strings, two strings, one hero struct and no
            // equip structs, which leaves equipList empty.
            int equipBagIdListOriginalLength = netReader.ReadVaryInt();
            for(int equipBagIdListOriginalIndex = 0; equipBagIdListOriginalIndex < equipBagIdListOriginalLength; equipBagIdListOriginalIndex++)
            {
                var item = netReader.ReadString16();
                this.equipBagIdListOriginal.Add(item);
            }
            int equipBagIdListLength = netReader.ReadVaryInt();
            for(int equipBagIdListIndex = 0; equipBagIdListIndex < equipBagIdListLength; equipBagIdListIndex++)
            {
                var item = netReader.ReadString16();
                this.equipBagIdList.Add(item);
            }
            // Hero and equip entries parse themselves through their own Read, so each must consume
            // exactly its own data for the next count to be found.
            int heroListLength = netReader.ReadVaryInt();
            for(int heroListIndex = 0; heroListIndex < heroListLength; heroListIndex++)
            {
                var item = new EquipFitterHeroStruct();
                item.Read(netReader);
                this.heroList.Add(item);
            }
            int equipListLength = netReader.ReadVaryInt();
            for(int equipListIndex = 0; equipListIndex < equipListLength; equipListIndex++)
            {
                var item = new EquipFitterEquipStruct();
                item.Read(netReader);
                this.equipList.Add(item);
            }
        }
    }
}
