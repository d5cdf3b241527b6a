/*
 * Request with no fields: Write puts no bytes into the writer.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class PopoutBroadCastListRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public PopoutBroadCastListRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}
}
