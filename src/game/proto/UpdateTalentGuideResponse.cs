/*
 * Reads talentGuide as a single variable-length integer, mirroring the request's only field.
 */
using ProtoBuf;

using LitJson;
namespace game.proto
{
	public class UpdateTalentGuideResponse : com.fentavan.net.socket.BaseReadProtocol
	{
		public int talentGuide;
		public UpdateTalentGuideResponse()
		{
		}
		
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			talentGuide = netReader.ReadVaryInt();
		}
	}
}
