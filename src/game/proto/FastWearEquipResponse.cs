/*
 * Decodes a reply that starts with a FightAttributeStruct, filled in place, followed by a
 * count-prefixed list of FastWearEquipStruct entries.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class FastWearEquipResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public FightAttributeStruct fightStrcut;
        public List<FastWearEquipStruct> equipStruct;

        public FastWearEquipResponse()
        {
            this.fightStrcut = new FightAttributeStruct();
            this.equipStruct = new List<FastWearEquipStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.fightStrcut.Read(netReader);
            // Unlike the intensify reply, the list follows the fight struct; a count of zero
            // leaves equipStruct empty.
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                FastWearEquipStruct struct_ = new FastWearEquipStruct();
                struct_.Read(netReader);
                this.equipStruct.Add(struct_);
            }
        }
	}
}
