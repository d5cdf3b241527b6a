/*
 * Decodes a hero's full detail record: a string id and nine integers, then a BasicAttributeStruct
 * and a FightAttributeStruct read in place, then count-prefixed talent and equipment lists. The
 * nested structs are created in the constructor. Each of their Read calls consumes its own span of
 * the shared stream, so their order here must match the sender's.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
namespace game.proto
{
	// 英雄详细数据
	public class HeroAndEquipAttributeStruct : BaseReadProtocol
	{
		public string heroUpId; // 唯一ID
		public int heroId; // 英雄配置ID
		public int heroLv; // 等级
		public int awakenLv; // 觉醒等级
		public int rebirthLv; // 转生等级
		public int washLv; // 洗练等级
		public int aptitude; // 资质
		public int power; // 力量
		public int spirit; // 精神
		public int physique; // 体魄
		public BasicAttributeStruct basicStruct; // 基础属性
		public FightAttributeStruct fightStruct; // 战斗属性
		public List<HeroTalentNodeStruct> talents; // 天赋(破阵)
		public List<EquipBagStruct> equipAttributes; // 装备(遗物)
		public HeroAndEquipAttributeStruct()
		{
			basicStruct = new BasicAttributeStruct();
			fightStruct = new FightAttributeStruct();
			talents = new List<HeroTalentNodeStruct>();
			equipAttributes = new List<EquipBagStruct>();
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			heroUpId = netReader.ReadString16();
			heroId = netReader.ReadVaryInt();
			heroLv = netReader.ReadVaryInt();
			awakenLv = netReader.ReadVaryInt();
			rebirthLv = netReader.ReadVaryInt();
			washLv = netReader.ReadVaryInt();
			aptitude = netReader.ReadVaryInt();
			power = netReader.ReadVaryInt();
			spirit = netReader.ReadVaryInt();
			physique = netReader.ReadVaryInt();
			// basicStruct must be read before fightStruct. Swapping them would decode each one's
			// bytes with the other's layout.
			basicStruct.Read(netReader);
			fightStruct.Read(netReader);
			int talentsCount = netReader.ReadVaryInt();
			for ( int i = 0; i < talentsCount; i++)
			{
				HeroTalentNodeStruct baseReadProtocol = new HeroTalentNodeStruct();
				baseReadProtocol.Read(netReader);
				talents.Add(baseReadProtocol);
			}
			// Each equipment entry is an EquipBagStruct that reads its own fields from the same
			// reader before the next entry starts.
			int equipAttributesCount = netReader.ReadVaryInt();
			for ( int i = 0; i < equipAttributesCount; i++)
			{
				EquipBagStruct baseReadProtocol = new EquipBagStruct();
				baseReadProtocol.Read(netReader);
				equipAttributes.Add(baseReadProtocol);
			}
		}
	}
}
