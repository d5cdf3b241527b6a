using ProtoBuf;

using com.game.vo;
using LitJson;
using proto;
using com.game.module.fight.vo;
namespace game.proto
{
	/// <summary>
	/// Upgrades the technology with this id.
	/// </summary>
	public class TechnologyUpgradeRequest : com.fentavan.net.socket.BaseWriteProtocol
	{
		public int id;
		public TechnologyUpgradeRequest()
		{
		}
		
		public override void Write(com.fentavan.stream.NetWriterStream netWriter)
		{
			netWriter.WriteVaryNum(id);
		}
	}
}
