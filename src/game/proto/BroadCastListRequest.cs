using ProtoBuf;

using com.game.vo;
using LitJson;
using proto;
using com.game.module.fight.vo;
namespace game.proto
{
	/// <summary>
	/// The request has no payload, so the message type alone carries the meaning.
	/// </summary>
	public class BroadCastListRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public BroadCastListRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}
}
