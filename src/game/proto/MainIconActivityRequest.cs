/*
 * Writes a single iconId as a variable-length number.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class MainIconActivityRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int iconId;
		public MainIconActivityRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(iconId);
		}
	}
}
