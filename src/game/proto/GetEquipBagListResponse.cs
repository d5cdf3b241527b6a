/*
 * Decodes the equipment bag listing: wingAmount and equipAmount integers first, then a
 * count-prefixed list of EquipBagStruct entries.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetEquipBagListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int wingAmount;
        public int equipAmount;
        public List<EquipBagStruct> equipBagList;

        public GetEquipBagListResponse()
        {
            this.equipBagList = new List<EquipBagStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.wingAmount = netReader.ReadVaryInt();
            this.equipAmount = netReader.ReadVaryInt();
            // The loop runs on this count, not on either amount read above; zero leaves
            // equipBagList empty.
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                EquipBagStruct struct_ = new EquipBagStruct();
                struct_.Read(netReader);
                this.equipBagList.Add(struct_);
            }
        }
	}
}
