/*
 * Decodes msg, a count-prefixed list of HangUpItemStruct entries and a 64-bit startTime.
 */
using System.Collections.Generic;
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class HangUpRewardOnlineResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int msg;
		public List<HangUpItemStruct> items;
		public long startTime;
		public HangUpRewardOnlineResponse()
		{
			items = new List<HangUpItemStruct>();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			msg = netReader.ReadVaryInt();
			int itemsLen = netReader.ReadVaryInt();
			for( int i = 0;i < itemsLen;i++ )
			{
				HangUpItemStruct tmp = new HangUpItemStruct();
				tmp.Read(netReader);
				items.Add(tmp);
			}
			// startTime is read only after every item, because the list sits between msg and it;
			// entries append to the constructor's list.
			startTime = netReader.ReadInt64();
		}
	}
}
