/*
 * Decodes an intensify result: id, equipLv, a count-prefixed EquipAttributeStruct list, then a
 * FightAttributeStruct filled in place.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class IntensifyHeroEquipResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public string equipBagId;
        public int equipLv;
        public List<EquipAttributeStruct> fixedList;
        public FightAttributeStruct fightStrcut;

        public IntensifyHeroEquipResponse()
        {
            this.fixedList = new List<EquipAttributeStruct>();
            this.fightStrcut = new FightAttributeStruct();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.equipBagId = netReader.ReadString16();
            this.equipLv = netReader.ReadVaryInt();
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                EquipAttributeStruct struct_ = new EquipAttributeStruct();
                struct_.Read(netReader);
                this.fixedList.Add(struct_);
            }
            // Here the fight struct comes last, unlike the advance and cultivate replies where it
            // precedes the list, so the read order must stay as written.
            this.fightStrcut.Read(netReader);
        }
	}
}
