/*
 * Writes talentGuide as a single variable-length number.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class UpdateTalentGuideRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int talentGuide;
		public UpdateTalentGuideRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(talentGuide);
		}
	}
}
