using ProtoBuf;

using com.game.vo;
using LitJson;
using proto;
using com.game.module.fight.vo;
namespace game.proto
{
	/// <summary>
	/// Empty request for the player config.
	/// </summary>
	public class PlayerConfigRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public PlayerConfigRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}
}
