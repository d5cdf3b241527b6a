/*
 * Decodes a cultivation result with the same layout as the advance reply except that the third
 * integer lands in startProgress: id, star, progress, a FightAttributeStruct filled in place, then
 * a count-prefixed EquipAttributeStruct list.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class CultivateHeroEquipResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public string equipBagId;
        public int star;
        public int startProgress;
        public FightAttributeStruct fightStrcut;
        public List<EquipAttributeStruct> fixedList;

        public CultivateHeroEquipResponse()
        {
            // Created up front since Read fills fightStrcut in place and appends to fixedList.
            this.fightStrcut = new FightAttributeStruct();
            this.fixedList = new List<EquipAttributeStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.equipBagId = netReader.ReadString16();
            this.star = netReader.ReadVaryInt();
            this.startProgress = netReader.ReadVaryInt();
            this.fightStrcut.Read(netReader);
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                EquipAttributeStruct struct_ = new EquipAttributeStruct();
                struct_.Read(netReader);
                this.fixedList.Add(struct_);
            }
        }
	}
}
