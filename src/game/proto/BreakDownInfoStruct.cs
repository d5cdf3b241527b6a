/*
 * Decodes a breakdown result: an id and a type, then a count-prefixed list of id strings and a
 * count-prefixed list of ResetItemStruct items.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class BreakDownInfoStruct :BaseReadProtocol{
		public string id ;//装备法宝的id
		public int type ;//分解的类型 1装备 2法宝
		public List<string> idList ;//分解的装备或者法宝的id
		public List<ResetItemStruct> list ;//分解的道具列表
		public BreakDownInfoStruct(){
			idList = new List<string>();
			list = new List<ResetItemStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			type = netReader.ReadVaryInt();
			{
				// One string is read per counted id. A zero count reads nothing, and the next
				// varint is then the item list's count.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					string _idList= netReader.ReadString16();
					idList.Add(_idList);
				}
			}
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					ResetItemStruct _list = new ResetItemStruct ();
					_list.Read(netReader);
					list.Add(_list);
				}
			}
		}
	}
}
