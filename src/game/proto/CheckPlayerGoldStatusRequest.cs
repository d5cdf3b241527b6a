/*
 * Sends a single integer type as a variable-length number.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class CheckPlayerGoldStatusRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int type;
		public CheckPlayerGoldStatusRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(type);
		}
	}
}
