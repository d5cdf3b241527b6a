/*
 * Decodes a hero skill as its id followed by its level, both read with ReadVaryInt.
 */
using com.fentavan.net.socket;
namespace game.proto
{
	// 英雄技能结构
	public class HeroSkillStruct : BaseReadProtocol
	{
		public int skillId; // 技能ID
		public int skillLv; // 等级
		public HeroSkillStruct()
		{
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			skillId = netReader.ReadVaryInt();
			skillLv = netReader.ReadVaryInt();
		}
	}
}
