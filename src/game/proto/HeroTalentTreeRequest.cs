/*
 * Writes a single heroUpId string with WriteString16.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class HeroTalentTreeRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public string heroUpId;
		public HeroTalentTreeRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteString16(heroUpId);
		}
	}
}
