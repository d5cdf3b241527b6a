/*
 * Decodes a code redemption reply: a total, a count-prefixed ItemStruct list, then a result code
 * and a message string.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class CDKeyResponseStruct :BaseReadProtocol{
		public int total ;//总数
		public List<ItemStruct> data ;//数据
		public int code ;//验证返回值
		public string msg ;//信息
		public CDKeyResponseStruct(){
			data = new List<ItemStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			total = netReader.ReadVaryInt();
			{
				// The list has its own count, read separately from total, and total plays no part
				// in sizing this loop.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					ItemStruct _data = new ItemStruct ();
					_data.Read(netReader);
					data.Add(_data);
				}
			}
			code = netReader.ReadVaryInt();
			msg= netReader.ReadString16();
		}
	}
}
