/*
 * Decodes an equipment scheme. It starts directly with the count of equipment bag id strings, with
 * no leading id field, and then reads the artifact bag id.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	public class EquipFitterSchemeStruct :BaseReadProtocol{
		public List<string> equipBagIds ;//装配装备背包的标识
		public string artifactBagId ;//装配法宝背包ID
		public EquipFitterSchemeStruct(){
			equipBagIds = new List<string>();
		}
		public override void Read (NetReaderStream netReader) {
			{
				// With a zero count, the artifact bag id is the first string read.
				var count = netReader.ReadVaryInt();
				for(var i = 0; i < count; i ++)
				{
					string _equipBagIds= netReader.ReadString16();
					equipBagIds.Add(_equipBagIds);
				}
			}
			artifactBagId= netReader.ReadString16();
		}
	}
}
