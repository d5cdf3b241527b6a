/*
 * Writes a single id as a variable-length number.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class TechnologyUpgradeRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int id;
		public TechnologyUpgradeRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(id);
		}
	}
}
