/*
 * Reads msg, then has the OfflineRewardStruct built in the constructor fill its own fields from
 * the same reader.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class HangUpRewardOfflineResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int msg;
		public OfflineRewardStruct items;
		public HangUpRewardOfflineResponse()
		{
			items = new OfflineRewardStruct();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			msg = netReader.ReadVaryInt();
			// items is reused, not replaced, on each Read.
			items.Read(netReader);
		}
	}
}
