/*
 * Decodes a top arena player's summary, followed by a count-prefixed list of ArenaHeroStruct
 * entries. Here avatar is read as a varint, whereas ArenaListStruct reads its avatar as a string.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class ArenaTopInfoStruct :BaseReadProtocol{
		public int avatar ;//头像
		public string name ;//昵称
		public int point ;//礼仪
		public int sumWarPower ;//总战力
		public int warPower ;//玩家战力
		public List<ArenaHeroStruct> list ;//具体信息
		public ArenaTopInfoStruct(){
			list = new List<ArenaHeroStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			avatar = netReader.ReadVaryInt();
			name= netReader.ReadString16();
			point = netReader.ReadVaryInt();
			sumWarPower = netReader.ReadVaryInt();
			warPower = netReader.ReadVaryInt();
			{
				// A zero or negative count leaves the list empty, and Read only appends entries,
				// never replacing them.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					ArenaHeroStruct _list = new ArenaHeroStruct ();
					_list.Read(netReader);
					list.Add(_list);
				}
			}
		}
	}
}
