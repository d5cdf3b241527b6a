/*
 * Reads an integer msg followed by a string msgStr from the reader.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class CDKeyExchangeResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int msg;
		public string msgStr;
		public CDKeyExchangeResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			msg = netReader.ReadVaryInt();
			msgStr = netReader.ReadString16();
		}
	}
}
