/*
 * Decodes a broadcast message as a type, a length-prefixed string array, a length-prefixed int
 * array and a trailing id.
 */
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class BroadCastStruct :BaseReadProtocol{
		public int type ;//类型 1.聊天频道 2.世界频道
		public string []paramsStr ;
		public int []paramsInt ;
		public int id ;
		public override void Read (NetReaderStream netReader) {
			type = netReader.ReadVaryInt();
			var count1 = netReader.ReadVaryInt();
			// The arrays are reallocated on every Read, so a reused instance holds only the latest
			// message. A zero count gives an empty array, not null.
			paramsStr = new string[count1];
			for(var i = 0; i < count1; i++){
				paramsStr[i] = netReader.ReadString16();
			}
			var count2 = netReader.ReadVaryInt();
			paramsInt = new int[count2];
			for(var i = 0; i < count2; i++){
				paramsInt[i] = netReader.ReadVaryInt();
			}
			id = netReader.ReadVaryInt();
		}
	}
}
