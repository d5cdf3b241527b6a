/*
 * Reads msg, firstTimePay, active002 and type as variable-length integers, then time as a fixed
 * 64-bit value with ReadInt64, matching the sender's field order.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class GetActiveRewardResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int msg;
		public int firstTimePay;
		public int active002;
		public int type;
		public long time;
		public GetActiveRewardResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			msg = netReader.ReadVaryInt();
			firstTimePay = netReader.ReadVaryInt();
			active002 = netReader.ReadVaryInt();
			type = netReader.ReadVaryInt();
			time = netReader.ReadInt64();
		}
	}
}
