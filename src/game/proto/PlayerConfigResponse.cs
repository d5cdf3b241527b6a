/*
 * Reads nothing itself: the ConfigStruct built in the constructor fills its own fields from the
 * reader, and is reused on each Read.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class PlayerConfigResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public ConfigStruct config;
		public PlayerConfigResponse()
		{
			config = new ConfigStruct();
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			config.Read(netReader);
		}
	}
}
