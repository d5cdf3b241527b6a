/*
 * Decodes the bag listing: an amount integer read first, then a count and that many BagItemStruct
 * entries.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class GetBagItemListResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int amount;
        public List<BagItemStruct> itemBagList;

        public GetBagItemListResponse()
        {
            this.itemBagList = new List<BagItemStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.amount = netReader.ReadVaryInt();
            // This count is separate from amount above; only it controls how many entries the loop
            // reads.
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                BagItemStruct struct_ = new BagItemStruct();
                struct_.Read(netReader);
                this.itemBagList.Add(struct_);
            }
        }
	}
}
