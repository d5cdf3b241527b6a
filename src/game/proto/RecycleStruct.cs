/*
 * Reads one recycled item (itemId, name, quality and type), followed by a count and that many
 * CongratulationStruct entries for what it returned.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// One recycled item and what it gave back.
	/// </summary>
	public class RecycleStruct :BaseReadProtocol{
		public int itemId ;
		public string name ;
		public int quality ;
		public int type ;
		public List<CongratulationStruct> items ;
		public RecycleStruct(){
			items = new List<CongratulationStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			itemId = netReader.ReadVaryInt();
			name = netReader.ReadString16();
			quality = netReader.ReadVaryInt();
			type = netReader.ReadVaryInt();
			// Entries are appended to the list built in the constructor, so a count of zero leaves
			// it empty, not null.
			var itemsCount = netReader.ReadVaryInt();
			for(var i = 0; i < itemsCount; i++){
				CongratulationStruct tmp = new CongratulationStruct();
				tmp.Read(netReader);
				items.Add(tmp);
			}
		}
	}
}
