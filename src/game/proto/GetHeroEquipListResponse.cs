/*
 * Decodes a count-prefixed list of HeroEquipStruct entries, each filled by its own Read call.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetHeroEquipListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public List<HeroEquipStruct> heroEquipList;

        public GetHeroEquipListResponse()
        {
            // Created here because Read only appends, so a new instance holds just this message's
            // entries.
            this.heroEquipList = new List<HeroEquipStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                HeroEquipStruct struct_ = new HeroEquipStruct();
                struct_.Read(netReader);
                this.heroEquipList.Add(struct_);
            }
        }
	}
}
