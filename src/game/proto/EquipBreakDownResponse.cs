/*
 * Decodes a break-down reply holding msg, two count-prefixed string sequences and equipPos,
 * reading each piece in order.
 */
using System.Collections.Generic;
using com.fentavan.stream;

// ReSharper disable All

namespace game.proto
{
	public class EquipBreakDownResponse : com.fentavan.net.socket.BaseReadProtocol
	{
        public int msg;
        public List<string> idList;
        public string[] str;
        public int equipPos;

        public EquipBreakDownResponse()
        {
            this.idList = new List<string>();
        }

        public override void Read(NetReaderStream netReader)
        {
            this.msg = netReader.ReadVaryInt();
            int idList_len = netReader.ReadVaryInt();
            // Ids are appended to the list made in the constructor, while str below is allocated
            // at the count read for it.
            for (int i = 0; i < idList_len; i ++){
                string idList_dest;
                idList_dest = netReader.ReadString16();
                this.idList.Add(idList_dest);
            }
            int str_len = netReader.ReadVaryInt();
            // Sizing the array from the count means a count of zero yields an empty array rather
            // than leaving str null.
            this.str = new string[str_len];
            for (int i = 0; i < str_len; i ++){
                this.str[i] = netReader.ReadString16();
            }
            this.equipPos = netReader.ReadVaryInt();
        }
	}
}
