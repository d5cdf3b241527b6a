/*
 * Decodes a hero's fitting view: the hero bag id, a count-prefixed list of worn equipment bag ids,
 * then a HeroAttrStruct decoded by its own Read.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EquipFitterHeroStruct :BaseReadProtocol{
		public string id ;//英雄背包唯Id
		public List<string> equipBagIds ;//当前穿戴装备背包的标识
		public HeroAttrStruct panelStruct;//英雄属性
		public EquipFitterHeroStruct(){
			equipBagIds = new List<string>();
			// panelStruct is created once, and Read fills this same instance instead of allocating
			// a new one.
			panelStruct = new HeroAttrStruct();
		}
		public override void Read (NetReaderStream netReader) {
			id= netReader.ReadString16();
			{
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					string _equipBagIds= netReader.ReadString16();
					equipBagIds.Add(_equipBagIds);
				}
			}
			panelStruct.Read(netReader);
		}
	}
}
