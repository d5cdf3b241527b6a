/*
 * Decodes a hero's full info record in one fixed pass. It reads the scalar progress fields, four
 * mark values as doubles, and two HeroAttrStruct blocks. It then reads count-prefixed lists of
 * skills, talent ids and equipment ids, followed by the artifact id, acquire time, map id and four
 * stat values. The lists are created in the constructor and Read only appends to them, so a second
 * Read on the same object adds to the earlier entries.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
namespace game.proto
{
	// 英雄信息结构
	public class HeroInfoStruct : BaseReadProtocol
	{
		public string id; // 英雄唯一ID
		public int heroId; // 英雄ID
		public int heroLv; // 英雄等级
		public int heroExp; // 英雄经验
		public int heroStar; // 英雄星级
		public int talentCount; // 可分配点数总数
		public int intimacy; // 亲随
		public int awakenLv; // 觉醒等级
		public double selfStampValue; // 本体印记
		public double flockStampValue; // 群体印记
		/// <summary>
		/// The max mark values come straight after the current ones. The wire order is
		/// selfStampValue, flockStampValue, selfStampMaxValue, then flockStampMaxValue.
		/// </summary>
		public double selfStampMaxValue; // 本体印记
		public double flockStampMaxValue; // 群体印记
		public HeroAttrStruct basicStruct; // 基础结构
		public HeroAttrStruct panelStruct; // 战力结构
		public List<HeroSkillStruct> skillList; // 技能
		public List<int> talentList; // 天赋
		public List<string> equipBagIds; // 装备唯一ID
		public string artifactBagId; // 神器装备唯一ID
		public long acquireTime; // 获取时间
		public int mapId; // 冒险地图ID
		public int aptitude; // 资质：0-100
		public int power; // 力量：0-100
		public int spirit; // 精神：0-100
		public int physique; // 体魄：0-100
		public HeroInfoStruct()
		{
			basicStruct = new HeroAttrStruct();
			panelStruct = new HeroAttrStruct();
			skillList = new List<HeroSkillStruct>();
			talentList = new List<int>();
			equipBagIds = new List<string>();
		}
		public override void Read(com.fentavan.stream.NetReaderStream netReader)
		{
			id = netReader.ReadString16();
			heroId = netReader.ReadVaryInt();
			heroLv = netReader.ReadVaryInt();
			heroExp = netReader.ReadVaryInt();
			heroStar = netReader.ReadVaryInt();
			talentCount = netReader.ReadVaryInt();
			intimacy = netReader.ReadVaryInt();
			awakenLv = netReader.ReadVaryInt();
			selfStampValue = netReader.ReadVaryDouble();
			flockStampValue = netReader.ReadVaryDouble();
			selfStampMaxValue = netReader.ReadVaryDouble();
			flockStampMaxValue = netReader.ReadVaryDouble();
			basicStruct.Read(netReader);
			panelStruct.Read(netReader);
			int skillListCount = netReader.ReadVaryInt();
			for ( int i = 0; i < skillListCount; i++)
			{
				HeroSkillStruct baseReadProtocol = new HeroSkillStruct();
				baseReadProtocol.Read(netReader);
				skillList.Add(baseReadProtocol);
			}
			int talentListCount = netReader.ReadVaryInt();
			for ( int i = 0; i < talentListCount; i++)
			{
				int temp = netReader.ReadVaryInt();
				talentList.Add(temp);
			}
			// Equipment ids are strings read with ReadString16, unlike the talent list just above,
			// which holds integers.
			int equipBagIdsCount = netReader.ReadVaryInt();
			for ( int i = 0; i < equipBagIdsCount; i++)
			{
				string temp = netReader.ReadString16();
				equipBagIds.Add(temp);
			}
			artifactBagId = netReader.ReadString16();
			acquireTime = netReader.ReadInt64();
			mapId = netReader.ReadVaryInt();
			// The four 0-100 stats are read last, after the map id. Nothing here clamps them to
			// that range.
			aptitude = netReader.ReadVaryInt();
			power = netReader.ReadVaryInt();
			spirit = netReader.ReadVaryInt();
			physique = netReader.ReadVaryInt();
		}
	}
}
