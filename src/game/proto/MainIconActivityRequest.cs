using ProtoBuf;

using com.game.vo;
using LitJson;
using proto;
using com.game.module.fight.vo;
namespace game.proto
{
	/// <summary>
	/// Requests the activities shown under one icon.
	/// </summary>
	public class MainIconActivityRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int iconId;
		public MainIconActivityRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(iconId);
		}
	}
}
