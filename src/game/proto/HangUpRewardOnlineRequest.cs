/*
 * Writes times, isAD and isSpend as three variable-length numbers in declaration order.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class HangUpRewardOnlineRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int times;
		public int isAD;
		public int isSpend;
		public HangUpRewardOnlineRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(times);
			netWriter.WriteVaryNum(isAD);
			netWriter.WriteVaryNum(isSpend);
		}
	}
}
