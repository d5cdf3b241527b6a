/*
 * Decodes a reply of heroBagId, a count-prefixed list of EquipBagInfoStruct entries, then a
 * FightAttributeStruct.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class FastIntensifyEquipResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public string heroBagId;
        public List<EquipBagInfoStruct> equipBagIds;
        public FightAttributeStruct fightStruct;

        public FastIntensifyEquipResponse()
        {
            this.equipBagIds = new List<EquipBagInfoStruct>();
            this.fightStruct = new FightAttributeStruct();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.heroBagId = netReader.ReadString16();
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                EquipBagInfoStruct struct_ = new EquipBagInfoStruct();
                struct_.Read(netReader);
                this.equipBagIds.Add(struct_);
            }
            // The fight struct comes after the list here, so every list entry must be consumed
            // before it is read; swapping these steps would misread both.
            this.fightStruct.Read(netReader);
        }
	}
}
