/*
 * Decodes the result for one equipment entry: its id, two integer star values, a
 * FightAttributeStruct read in place, then a count-prefixed list of EquipAttributeStruct entries.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class AdvanceHeroEquipResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public string equipBagId;
        public int star;
        public int starLv;
        public FightAttributeStruct fightStrcut;
        public List<EquipAttributeStruct> fixedList;

        public AdvanceHeroEquipResponse()
        {
            // Both nested members are created here because Read fills fightStrcut in place and
            // appends to fixedList rather than assigning them.
            this.fightStrcut = new FightAttributeStruct();
            this.fixedList = new List<EquipAttributeStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.equipBagId = netReader.ReadString16();
            this.star = netReader.ReadVaryInt();
            this.starLv = netReader.ReadVaryInt();
            this.fightStrcut.Read(netReader);
            // The count read here decides how many entries follow; zero leaves fixedList empty.
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                EquipAttributeStruct struct_ = new EquipAttributeStruct();
                struct_.Read(netReader);
                this.fixedList.Add(struct_);
            }
        }
	}
}
