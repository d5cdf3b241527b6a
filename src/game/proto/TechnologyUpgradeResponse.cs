/*
 * Reads a single variable-length integer result code into msg.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class TechnologyUpgradeResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int msg;
		public TechnologyUpgradeResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			msg = netReader.ReadVaryInt();
		}
	}
}
