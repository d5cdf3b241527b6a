/*
 * Decodes one hero in the hero bag: a string id first, then six integers for hero id, aptitude,
 * the three stats and the map id, in that order.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 英雄背包结构
	public class HeroBagStruct : BaseReadProtocol
	{
		public string id; // 本地唯一编号
		public int heroId; // 英雄ID
		public int aptitude; // 资质
		public int power; // 力量
		public int spirit; // 精神
		public int physique; // 体魄
		public int mapId; // 地图ID
		public HeroBagStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			heroId = netReader.ReadVaryInt();
			aptitude = netReader.ReadVaryInt();
			power = netReader.ReadVaryInt();
			spirit = netReader.ReadVaryInt();
			physique = netReader.ReadVaryInt();
			mapId = netReader.ReadVaryInt();
		}
	}
}
