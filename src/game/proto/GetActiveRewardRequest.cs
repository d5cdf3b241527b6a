/*
 * Writes id then type as variable-length numbers, in that order.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class GetActiveRewardRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int id;
		public int type;
		public GetActiveRewardRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(id);
			netWriter.WriteVaryNum(type);
		}
	}
}
