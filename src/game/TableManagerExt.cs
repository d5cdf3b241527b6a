/*
 * Static accessors over config tables kept by TableManager, each returned as a dictionary keyed by
 * int. The table getters hand back a named table. The lookup methods scan every row and return the
 * first one whose fields match, or null when none do. The scan follows the dictionary's key
 * enumeration, so when several rows match, that order decides which one is returned.
 */
using System.Collections.Generic;
using System.Linq;
using game.tab;
using XLua;

namespace game
{
	[Hotfix]
	public class TableManagerExt : TableManager
	{
		public static HeroPurifiAddBean GetHeroPurifiAddData(int reincarnationLv, int washLv)
		{
			Dictionary<int, HeroPurifiAddBean> dictionary = TableManager.JsonConfig.GetTable<HeroPurifiAddBean>("HeroPurifiAdd");
			// The keys are copied to an array first, and each row is then read by its key. A row
			// matches only when both its reincarnationLv and its washLv are equal to the
			// arguments.
			int[] array = dictionary.Keys.ToArray<int>();
			for (int i = 0; i < array.Length; i++)
			{
				HeroPurifiAddBean heroPurifiAddBean = dictionary[array[i]];
				if (heroPurifiAddBean.reincarnationLv == reincarnationLv && heroPurifiAddBean.washLv == washLv)
				{
					return heroPurifiAddBean;
				}
			}
			// The result is null when no row has this exact pair of levels.
			return null;
		}

		public static Dictionary<int, ExpeditionMapBean> GetExpeditionMapTable()
		{
			return TableManager.JsonConfig.GetTable<ExpeditionMapBean>("ExpeditionMap");
		}

		public static Dictionary<int, CampBonusBean> GetCampBonusTable()
		{
			return TableManager.JsonConfig.GetTable<CampBonusBean>("CampBonus");
		}

		public static Dictionary<int, ExpeditionLevelBean> GetExpeditionLevelTable()
		{
			return TableManager.JsonConfig.GetTable<ExpeditionLevelBean>("ExpeditionLevel");
		}

		public static Dictionary<int, PlayerLockBean> GetPlayerLockTable()
		{
			return TableManager.JsonConfig.GetTable<PlayerLockBean>("PlayerLock");
		}

		public static Dictionary<int, JjcrankBean> GetJjcrankTable()
		{
			return TableManager.JsonConfig.GetTable<JjcrankBean>("Jjcrank");
		}

		public static Dictionary<int, HeroGrowUpBean> GetHeroGrowUpTable()
		{
			return TableManager.JsonConfig.GetTable<HeroGrowUpBean>("HeroGrowUp");
		}

		public static HeroQualityAddBean GetHeroQualityAddData(int heroTid, int awakenLv)
		{
			Dictionary<int, HeroQualityAddBean> dictionary = TableManager.JsonConfig.GetTable<HeroQualityAddBean>("HeroQualityAdd");
			int[] array = dictionary.Keys.ToArray<int>();
			for (int i = 0; i < array.Length; i++)
			{
				HeroQualityAddBean heroQualityAddBean = dictionary[array[i]];
				// The heroTid argument is compared with the row's tid field, not with the
				// dictionary key.
				if (heroQualityAddBean.tid == heroTid && heroQualityAddBean.awakenLv == awakenLv)
				{
					return heroQualityAddBean;
				}
			}
			return null;
		}

		public static EquipQualityBean GetEquipQualityData(int star, int starLv)
		{
			Dictionary<int, EquipQualityBean> dictionary = TableManager.JsonConfig.GetTable<EquipQualityBean>("EquipQuality");
			int[] array = dictionary.Keys.ToArray<int>();
			for (int i = 0; i < array.Length; i++)
			{
				EquipQualityBean equipQualityBean = dictionary[array[i]];
				// A row must match both star and starLv; a match on star alone is not enough.
				if (equipQualityBean.star == star && equipQualityBean.starLv == starLv)
				{
					return equipQualityBean;
				}
			}
			return null;
		}

		public static ASundryBean GetASundryBean()
		{
			// This is a single-row config read directly by row id 1, not a scan.
			return TableManager.JsonConfig.GetData<ASundryBean>("ASundry", 1);
		}

		public static Dictionary<int, FormationBean> GetFormationBeanTable()
		{
			return TableManager.JsonConfig.GetTable<FormationBean>("Formation");
		}

		public static Dictionary<int, ChapterListFFHBean> GetChapterListFFHTable()
		{
			return TableManager.JsonConfig.GetTable<ChapterListFFHBean>("ChapterListFFH");
		}

		public static Dictionary<int, LevelsFFHBean> GetLevelsFFHTable()
		{
			return TableManager.JsonConfig.GetTable<LevelsFFHBean>("LevelsFFH");
		}

		public static Dictionary<int, GoldRankBean> GetGoldRankTable()
		{
			return TableManager.JsonConfig.GetTable<GoldRankBean>("GoldRank");
		}

		public static Dictionary<int, GoldFightBean> GetGoldFightTable()
		{
			return TableManager.JsonConfig.GetTable<GoldFightBean>("GoldFight");
		}

		public static CombatvalueBean GetCombatvalueData()
		{
			// Like the sundry config, this reads only row id 1.
			return TableManager.JsonConfig.GetData<CombatvalueBean>("Combatvalue", 1);
		}

		public static Dictionary<int, CampBean> GetCampTable()
		{
			return TableManager.JsonConfig.GetTable<CampBean>("Camp");
		}

		public static GoldRankBean GetGoldRankByRank(int rank)
		{
			Dictionary<int, GoldRankBean> goldRankTable = TableManagerExt.GetGoldRankTable();
			int[] array = goldRankTable.Keys.ToArray<int>();
			for (int i = 0; i < array.Length; i++)
			{
				GoldRankBean goldRankBean = goldRankTable[array[i]];
				// Both bounds are inclusive. Rank 10 matches a row with rankMin 10 and rankMax 20,
				// and it also matches a row whose rankMax is 10. With overlapping ranges, the
				// first row in enumeration wins.
				if (rank >= goldRankBean.rankMin && rank <= goldRankBean.rankMax)
				{
					return goldRankBean;
				}
			}
			return null;
		}

		public static GoldFightBean GetGoldFightByFuncTid(int funcTid)
		{
			// This reads the table through TableManager.GetTable, not through JsonConfig like the
			// getter above it.
			Dictionary<int, GoldFightBean> table = TableManager.GetTable<GoldFightBean>("GoldFight");
			int[] array = table.Keys.ToArray<int>();
			for (int i = 0; i < array.Length; i++)
			{
				GoldFightBean goldFightBean = table[array[i]];
				if (goldFightBean.function == funcTid)
				{
					return goldFightBean;
				}
			}
			return null;
		}

		public static HeroGrowUpBean GetHeroGroupBean(int quality)
		{
			// This also reads through TableManager.GetTable and returns the first row with the
			// given quality.
			Dictionary<int, HeroGrowUpBean> table = TableManager.GetTable<HeroGrowUpBean>("HeroGrowUp");
			int[] array = table.Keys.ToArray<int>();
			for (int i = 0; i < array.Length; i++)
			{
				HeroGrowUpBean heroGrowUpBean = table[array[i]];
				if (heroGrowUpBean.quality == quality)
				{
					return heroGrowUpBean;
				}
			}
			return null;
		}

		public static Dictionary<int, OnHookBean> GetOnHookTable()
		{
			return TableManager.JsonConfig.GetTable<OnHookBean>("OnHook");
		}

		public TableManagerExt()
		{
		}
	}
}
