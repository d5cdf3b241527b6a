/*
 * Reads offline gains: experience and warMerit as ReadVaryInt values, then a count and that many
 * HangUpItemStruct items.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.stream;

namespace game.proto{
	/// <summary>
	/// Offline hang-up gains: experience, war merit, then the items.
	/// </summary>
	public class OfflineRewardStruct :BaseReadProtocol{
		public int experience ;
		public int warMerit ;
		public List<HangUpItemStruct> items ;
		public OfflineRewardStruct(){
			items = new List<HangUpItemStruct>();
		}
		public override void Read (NetReaderStream netReader) {
			experience = netReader.ReadVaryInt();
			warMerit = netReader.ReadVaryInt();
			// A count of zero leaves the list from the constructor empty; Read appends and never
			// clears it.
			var itemsCount = netReader.ReadVaryInt();
			for(var i = 0; i < itemsCount; i++){
				HangUpItemStruct tmp = new HangUpItemStruct();
				tmp.Read(netReader);
				items.Add(tmp);
			}
		}
	}
}
