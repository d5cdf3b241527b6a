/*
 * Reads a single variable-length integer result code into msg.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class ResetConfirmResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int msg;
		public ResetConfirmResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			msg = netReader.ReadVaryInt();
		}
	}
}
