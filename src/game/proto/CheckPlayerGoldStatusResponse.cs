/*
 * Reads a single variable-length integer into id.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class CheckPlayerGoldStatusResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int id;
		public CheckPlayerGoldStatusResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadVaryInt();
		}
	}
}
