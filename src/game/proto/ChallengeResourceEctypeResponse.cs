/*
 * Decodes a challenge result that echoes ectypeId and roomPassId, then a count-prefixed list of
 * ItemStruct entries, each filled by its own Read call.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class ChallengeResourceEctypeResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int ectypeId;
        public int roomPassId;
        public List<ItemStruct> itemList;

        public ChallengeResourceEctypeResponse()
        {
            this.itemList = new List<ItemStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.ectypeId = netReader.ReadVaryInt();
            this.roomPassId = netReader.ReadVaryInt();
            // The list length follows the two ids; a count of zero leaves itemList empty.
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                ItemStruct struct_ = new ItemStruct();
                struct_.Read(netReader);
                this.itemList.Add(struct_);
            }
        }
	}
}
