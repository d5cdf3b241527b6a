/*
 * Decodes a hero's experience snapshot: the string id, then level, hero experience and fight
 * experience as integers, read in that order.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 英雄经验信息结构
	public class HeroExpInfoStruct : BaseReadProtocol
	{
		public string id; // 唯一ID
		public int heroLv; // 英雄等级
		public int heroExp; // 英雄经验
		public int fightExp; // 战斗经验
		public HeroExpInfoStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			heroLv = netReader.ReadVaryInt();
			heroExp = netReader.ReadVaryInt();
			fightExp = netReader.ReadVaryInt();
		}
	}
}
