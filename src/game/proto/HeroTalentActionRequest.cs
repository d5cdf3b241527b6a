/*
 * Writes an integer type, the heroUpId string and talentId, in that order, mixing number and
 * string encodings.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class HeroTalentActionRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int type;
		public string heroUpId;
		public int talentId;
		public HeroTalentActionRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(type);
			netWriter.WriteString16(heroUpId);
			netWriter.WriteVaryNum(talentId);
		}
	}
}
