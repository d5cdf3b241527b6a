/*
 * Request with no fields: Write puts no bytes into the writer.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class ShowRewardOfflineRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public ShowRewardOfflineRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}
}
