/*
 * Reads one mail: four ReadString16 strings, a 64-bit deleteTime, the isDraw value, then a count
 * and that many MailEquipStruct attachments.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// A mail with its content and attachments.
	/// </summary>
	public class MyMailStruct :BaseReadProtocol{
		public string id ;
		public string title ;
		public string content ;
		public string sendName ;
		public long deleteTime ;
		public int isDraw ;
		public List<MailEquipStruct> items ;
		public MyMailStruct(){
			items = new List<MailEquipStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			id = netReader.ReadString16();
			title = netReader.ReadString16();
			content = netReader.ReadString16();
			sendName = netReader.ReadString16();
			deleteTime = netReader.ReadInt64();
			isDraw = netReader.ReadVaryInt();
			// The attachment list is made in the constructor and only appended to here, so an
			// instance is meant to be read once; a count of zero leaves it empty.
			var itemsCount = netReader.ReadVaryInt();
			for(var i = 0; i < itemsCount; i++){
				MailEquipStruct tmp = new MailEquipStruct();
				tmp.Read(netReader);
				items.Add(tmp);
			}
		}
	}
}
