/*
 * Writes an integer id followed by the oid string, in that order.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class RechargeRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int id;
		public string oid;
		public RechargeRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(id);
			netWriter.WriteString16(oid);
		}
	}
}
