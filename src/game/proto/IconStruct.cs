/*
 * Reads one main-page icon from the net stream: its fixed fields in declaration order, then a
 * count and that many activity entries, each read by its own Read.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// A main-page icon; its activities follow as a counted list.
	/// </summary>
	public class IconStruct :BaseReadProtocol{
		public int id ;
		public string name ;
		public string icon ;
		/// <summary>
		/// MenuComboBoxView shows type 0 as a function-open entry and any other type as a server
		/// activity.
		/// </summary>
		public int type ;
		public int sort ;
		public long time ;
		public List<ActivityInIconStruct> list ;
		public IconStruct(){
			// Read only appends, so a new struct starts with an empty list.
			list = new List<ActivityInIconStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadVaryInt();
			name = netReader.ReadString16();
			icon = netReader.ReadString16();
			type = netReader.ReadVaryInt();
			sort = netReader.ReadVaryInt();
			time = netReader.ReadInt64();
			// Zero entries leaves the list empty.
			var listCount = netReader.ReadVaryInt();
			for(var i = 0; i < listCount; i++){
				ActivityInIconStruct tmp = new ActivityInIconStruct();
				tmp.Read(netReader);
				list.Add(tmp);
			}
		}
	}
}
