/*
 * Decodes four recovery levels, itemsNum, a 64-bit hangUpTime and then a count-prefixed list of
 * HangUpItemStruct entries.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class ShowRewardOnlineResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int recoveryLevel1;
		public int recoveryLevel2;
		public int recoveryLevel3;
		public int recoveryLevel4;
		public int itemsNum;
		public long hangUpTime;
		public List<HangUpItemStruct> items;
		public ShowRewardOnlineResponse()
		{
			items = new List<HangUpItemStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			recoveryLevel1 = netReader.ReadVaryInt();
			recoveryLevel2 = netReader.ReadVaryInt();
			recoveryLevel3 = netReader.ReadVaryInt();
			recoveryLevel4 = netReader.ReadVaryInt();
			// itemsNum is a separate field read before the list; the list length comes from its
			// own count prefix below, and the code does not check that the two agree.
			itemsNum = netReader.ReadVaryInt();
			hangUpTime = netReader.ReadInt64();
			// Entries append to the list created in the constructor, so it holds more than one
			// response's items if Read runs twice on one instance.
			int itemsLen = netReader.ReadVaryInt();
			for( int i = 0;i < itemsLen;i++ )
			{
				HangUpItemStruct tmp = new HangUpItemStruct();
				tmp.Read(netReader);
				items.Add(tmp);
			}
		}
	}
}
