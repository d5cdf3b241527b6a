/*
 * Writes funcId then heroId as variable-length numbers; swapping the two calls would change the
 * message.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class FuncPlayerNameRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int funcId;
		public int heroId;
		public FuncPlayerNameRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(funcId);
			netWriter.WriteVaryNum(heroId);
		}
	}
}
