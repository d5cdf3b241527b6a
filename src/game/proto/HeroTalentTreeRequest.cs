using ProtoBuf;

using com.game.vo;
using LitJson;
using proto;
using com.game.module.fight.vo;
namespace game.proto
{
	/// <summary>
	/// The hero id is sent as a 16-bit-prefixed string.
	/// </summary>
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
