/*
 * Decodes a count-prefixed list of EquipBagStruct entries, each filled by its own Read call.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class BlacksmithEquipResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public List<EquipBagStruct> equipList;

        public BlacksmithEquipResponse()
        {
            this.equipList = new List<EquipBagStruct>();
        }

        public override void Read(NetReaderStream netReader)
        {
            // A count of zero yields an empty list; each entry must consume exactly its own bytes
            // or the entries after it misalign.
            int len = netReader.ReadVaryInt();
            for (int i = 0; i < len; i++){
                EquipBagStruct struct_ = new EquipBagStruct();
                struct_.Read(netReader);
                this.equipList.Add(struct_);
            }
        }
	}
}
