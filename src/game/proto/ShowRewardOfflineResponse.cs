/*
 * Reads msg, then the reused OfflineRewardStruct, then time and newBossTime as 64-bit values.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class ShowRewardOfflineResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int msg;
		public OfflineRewardStruct items;
		public long time;
		public long newBossTime;
		public ShowRewardOfflineResponse()
		{
			items = new OfflineRewardStruct();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			msg = netReader.ReadVaryInt();
			items.Read(netReader);
			// Both times follow the nested struct, so they land correctly only after it has
			// consumed exactly its own fields.
			time = netReader.ReadInt64();
			newBossTime = netReader.ReadInt64();
		}
	}
}
