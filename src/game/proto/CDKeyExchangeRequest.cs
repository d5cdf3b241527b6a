/*
 * Writes three strings, CDKey, token and userKey, each with WriteString16, in that fixed order.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class CDKeyExchangeRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public string CDKey;
		public string token;
		public string userKey;
		public CDKeyExchangeRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteString16(CDKey);
			netWriter.WriteString16(token);
			netWriter.WriteString16(userKey);
		}
	}
}
