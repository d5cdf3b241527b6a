/*
 * Request with no fields: Write puts no bytes into the writer.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class ShowRewardOnlineRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public ShowRewardOnlineRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}
}
