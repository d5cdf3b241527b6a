using com.fentavan.net.socket;
namespace game.proto
{
	// 当前玩家帮派建筑
	public class GuildBuildStruct : BaseReadProtocol
	{
		public string id; // 建筑id
		public int lv; // 当前等级
		public GuildBuildStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			// The building ID is a string, followed by its level.
			id = netReader.ReadString16();
			lv = netReader.ReadVaryInt();
		}
	}
}
