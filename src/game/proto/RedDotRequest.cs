using ProtoBuf;

using com.game.vo;
using LitJson;
using proto;
using com.game.module.fight.vo;
namespace game.proto
{
	/// <summary>
	/// Empty request for red dot state.
	/// </summary>
	public class RedDotRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public RedDotRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}
}
