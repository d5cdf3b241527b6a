/*
 * Keeps the player's battle arrays, keyed by string id and filled from a position-info response,
 * and answers lookups against them and against config tables. Callers pick an array by numeric
 * type, which GetBattleArrayModel finds by scanning the stored arrays. The UID helpers drop "0"
 * slots, and the hero helpers turn the remaining UIDs into hero models through DB.HeroDB. Unlock
 * limits compare DB.MainDB.journeyInfo.minutiaId with the player lock table, and camp helpers pick
 * the highest bonus tier a hero count reaches.
 */
namespace game
{
    using System.Collections.Generic;
    using System.Linq;
    using com.fentavan.mvc.model;
    using game.model;
    using game.proto;
    using game.tab;
    using UnityEngine;

    public class BattleArrayDB : BaseModel
    {
        /// <summary>
        /// Filled only by SetArrays and emptied by Clear; lookups search its values by type, not by
        /// this key.
        /// </summary>
        public Dictionary<string, BattleArrayModel> arrays;//id -> model
        public Dictionary<int, FormationModel> formations;//id -> model

        public BattleArrayDB()
        {
            this.arrays = new Dictionary<string, BattleArrayModel>();
            this.formations = new Dictionary<int, FormationModel>();
        }

        public override void Clear()
        {
            base.Clear();
            // Only arrays is emptied here; entries in formations are kept.
            this.arrays.Clear();
        }

        public FormationModel GetFormationModelBy(int formationTid)
        {
            if (!this.formations.ContainsKey(formationTid)) return null;

            return this.formations[formationTid];
        }

        /// <summary>
        /// Builds one EnemyData per tid and fills the other fields from the optional arrays at the
        /// same index. A missing array, or one shorter than enemyTidList, leaves that field at its
        /// default. Example: three tids with enemyHp {50, 80} give hp 50, 80 and the default for
        /// the third enemy.
        /// </summary>
        public EnemyData[] GetEnemyArrayData(int[] enemyTidList, int[] enemyAptitude = null, int[] enemyHp = null, int[] enemyMaxHp = null, int[] enemyLv = null)
        {
            var ary = new EnemyData[enemyTidList.Length];
            for (int i = 0; i < ary.Length; i++)
            {
                ary[i] = new EnemyData() { tid = enemyTidList[i] };
                if (enemyAptitude != null && (i < enemyAptitude.Length))
                {
                    ary[i].aptitude = enemyAptitude[i];
                }
                if (enemyHp != null && (i < enemyHp.Length)) ary[i].hp = enemyHp[i];
                if (enemyMaxHp != null && (i < enemyMaxHp.Length)) ary[i].maxHp = enemyMaxHp[i];
                if (enemyLv != null && (i < enemyLv.Length)) ary[i].lv = enemyLv[i];
            }
            return ary;
        }

        /// <summary>
        /// Returns the first array whose netData.type matches, in the dictionary's enumeration
        /// order. With no match it logs the type and returns null.
        /// </summary>
        public BattleArrayModel GetBattleArrayModel(int type)
        {
            foreach (var m in this.arrays.Values.ToArray())
            {
                if (m.netData.type == type)
                {
                    return m;
                }
            }
            GameLog.LiInfo(string.Format("不存在类型为: {0}的布阵", type));
            return null;
        }
        // 上阵的人
        public List<string> GetHangHerosUID()
        {
            // Slots holding "0" are empty and skipped, so the list keeps the filled UIDs in slot
            // order; e.g. {"a","0","b"} yields {"a","b"}.
            var model = this.GetBattleArrayModel((int)BattleArrayEnum.HANG_NORMAL);
            var list = new List<string>();
            for (int i = 0; i < model.netData.heroUpUidList.Length; i++)
            {
                var uid = model.netData.heroUpUidList[i];
                if (uid != "0") list.Add(uid);
            }
            return list;
        }

        public int GetHangHeroCount()
        {
            int count = 0;
            var model = this.GetBattleArrayModel((int)BattleArrayEnum.HANG_NORMAL);
            // A missing HANG_NORMAL array counts as zero heroes.
            if (model == null) return count;
            for (int i = 0; i < model.netData.heroUpUidList.Length; i++)
            {
                var uid = model.netData.heroUpUidList[i];
                if (uid != "0") count++;
            }
            return count;
        }

        // 要塞布阵
        public List<string> GetArenaAttackUID()
        {
            var model = this.GetBattleArrayModel((int)BattleArrayEnum.ARENA_ATTACN);
            var list = new List<string>();
            for (int i = 0; i < model.netData.heroUpUidList.Length; i++)
            {
                var uid = model.netData.heroUpUidList[i];
                if (uid != "0") list.Add(uid);
            }
            return list;
        }

        public List<string> GetArenaDefenseUID()
        {
            var model = this.GetBattleArrayModel((int)BattleArrayEnum.ARENA_DEFENSE);
            var list = new List<string>();
            for (int i = 0; i < model.netData.heroUpUidList.Length; i++)
            {
                var uid = model.netData.heroUpUidList[i];
                if (uid != "0") list.Add(uid);
            }
            return list;
        }

        // 上阵的人
        public List<string> GetJourneyHerosUID()
        {
            // Reads the same HANG_NORMAL array as GetHangHerosUID, so both methods return the same
            // UIDs.
            var model = this.GetBattleArrayModel((int)BattleArrayEnum.HANG_NORMAL);
            var list = new List<string>();
            for (int i = 0; i < model.netData.heroUpUidList.Length; i++)
            {
                var uid = model.netData.heroUpUidList[i];
                if (uid != "0") list.Add(uid);
            }
            return list;
        }

        // 上阵的人
        public List<HeroUpModel> GetJourneyHeros()
        {
            // Resolves each UID through DB.HeroDB in the same order, giving one model per filled
            // slot.
            var list = new List<HeroUpModel>();
            var uids = this.GetJourneyHerosUID();
            for (int i = 0; i < uids.Count; i++)
            {
                var uid = uids[i];
                list.Add(DB.HeroDB.GetHeroUpModelByUID(uid));
            }
            return list;
        }
        // 上阵的人
        public List<HeroUpModel> GetHangHeros()
        {
            var list = new List<HeroUpModel>();
            var uids = this.GetHangHerosUID();
            for (int i = 0; i < uids.Count; i++)
            {
                var uid = uids[i];
                list.Add(DB.HeroDB.GetHeroUpModelByUID(uid));
            }
            return list;
        }
        // 要塞布阵
        public List<HeroUpModel> GetArenaAttackHeros()
        {
            var list = new List<HeroUpModel>();
            var uids = this.GetArenaAttackUID();
            for (int i = 0; i < uids.Count; i++)
            {
                var uid = uids[i];
                list.Add(DB.HeroDB.GetHeroUpModelByUID(uid));
            }
            return list;
        }

        public List<HeroUpModel> GetArenaDefenseHeros()
        {
            var list = new List<HeroUpModel>();
            var uids = this.GetArenaDefenseUID();
            for (int i = 0; i < uids.Count; i++)
            {
                var uid = uids[i];
                list.Add(DB.HeroDB.GetHeroUpModelByUID(uid));
            }
            return list;
        }
        // 挂机上阵战力
        public int GetHangHeroFightPower()
        {
            // Sums totalFightPower over the HANG_NORMAL heroes; with no filled slots the sum stays
            // 0.
            int count = 0;
            var list = this.GetHangHeros();
            for (int i = 0; i < list.Count; i++)
            {
                var model = list[i];
                count += model.totalFightPower;
            }
            return count;
        }

        public void SetArrays(GetPositionInfoResponse data)
        {
            // Adds or replaces each array by its id; stored arrays that are absent from the
            // response stay in place.
            for (int i = 0; i < data.list.Count; i++)
            {
                var model = data.list[i];
                this.arrays[model.id] = new BattleArrayModel(model);
            }
        }

        public int GetArrayLimitCount()
        {
            var cfg = TableManagerExt.GetPlayerLockTable();
            var count = 1;   //  默认1人
            // Each lock row whose levelid is strictly below minutiaId raises the limit to at least
            // its playerlock. Example: rows (levelid 10, playerlock 2) and (20, 3) with minutiaId
            // 15 give 2. With minutiaId 10 neither row counts, and the default of 1 remains.
            foreach (var lockBean in cfg.Values.ToArray())
            {
                if (DB.MainDB.journeyInfo.minutiaId > lockBean.levelid)
                {
                    count = Mathf.Max(count, lockBean.playerlock);
                }
            }
            return count;
        }

        public PlayerLockBean GetUnlockLimitUpHeroCfg()
        {
            var cfg = TableManagerExt.GetPlayerLockTable();

            // Reads rows by keys 1 through Count, so the table's keys must run from 1 without
            // gaps. It returns the first row whose levelid is at or above minutiaId, which is the
            // next unlock not yet reached. With the rows above and minutiaId 15 that is the
            // levelid 20 row; it returns null once every row is passed.
            for (int i = 0; i < cfg.Count; i++)
            {
                var model = cfg[i + 1];
                if (DB.MainDB.journeyInfo.minutiaId <= model.levelid)
                {
                    return model;
                }
            }
            return null;
        }

        /// <summary>
        /// A camp is active when count reaches the camphero threshold of any of its bonus tiers.
        /// </summary>
        public bool IsActiveCamp(int campTid, int count)
        {
            var list = DB.BattleArrayDB.GetCampBonusCfgs(campTid);
            var idx = DB.BattleArrayDB.GetActiveCampIndex(list, count);
            return idx != -1;
        }

        public int GetActiveCampIndex(List<CampBonusBean> cfgs, int upCount)
        {
            // Scans from the end, so it returns the last tier in list order whose camphero is at
            // most upCount. Example: thresholds {2, 4, 6} with upCount 5 return index 1, and
            // upCount 1 returns -1.
            for (int i = cfgs.Count - 1; i >= 0; i--)
            {
                var model = cfgs[i];
                if (upCount >= model.camphero)
                {
                    return i;
                }
            }
            return -1;
        }

        public List<CampBonusBean> GetCampBonusCfgs(int campTid)
        {
            // Keeps the table's enumeration order; GetActiveCampIndex picks the last qualifying
            // entry in this order.
            var campCfgs = new List<CampBonusBean>();
            var cfgs = TableManagerExt.GetCampBonusTable().Values.ToArray();
            foreach (var cfg in cfgs)
            {
                if (cfg.type == campTid)
                {
                    campCfgs.Add(cfg);
                }
            }
            return campCfgs;
        }
    }
}
