/*
 * Request with no fields: Write puts no bytes into the writer.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class HangUpRewardRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public HangUpRewardRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}
}
