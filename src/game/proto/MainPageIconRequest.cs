using ProtoBuf;

using com.game.vo;
using LitJson;
using proto;
using com.game.module.fight.vo;
namespace game.proto
{
	/// <summary>
	/// Empty request for the main page icons.
	/// </summary>
	public class MainPageIconRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public MainPageIconRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
		}
	}
}
