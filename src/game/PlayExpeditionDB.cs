/*
 * Holds expedition state from server responses: overall info, the current layer, score, remaining
 * attempts, and HP records for the player's heroes and for the NPCs on each monster grid. The HP
 * getters read those dictionaries for battle setup. They return 0 for current HP and 1 for max HP
 * when a record is absent, so the ratios stay finite. A per-player bag record is kept as JSON in
 * PlayerPrefs, keyed by layer, and is re-read on every access.
 */
using game.proto;
using game.tab;
using game.ui;
using LitJson;
using System.Collections.Generic;
using SRF;
using UnityEngine;
using com.fentavan.mvc;
using com.fentavan.mvc.model;

namespace game
{
    // 远征
    public class PlayExpeditionDB : BaseModel
    {
        /// <summary>
        /// 远征总数据
        /// </summary>
        public GetExpeditionInfoResponse listData;
        /// <summary>
        /// 当前层数
        /// </summary>
        public StartExpeditionResponse layerData;
        /// <summary>
        /// 积分
        /// </summary>
        public int score;
        /// <summary>
        /// 剩余挑战次数
        /// </summary>
        public int restCount;
        /// <summary>
        /// 玩家血量
        /// </summary>
        public Dictionary<string, ExpeditionHeroBloodStruct> upHeroHp = new Dictionary<string, ExpeditionHeroBloodStruct>();

        public Dictionary<string, bool> onlyUidDic = new Dictionary<string, bool>();

        /// <summary>
        /// 怪物血量
        /// </summary>
        public Dictionary<int, PushExpeditionNpcBloodResponse> npcHpDic = new Dictionary<int, PushExpeditionNpcBloodResponse>();

        /// <summary>
        /// PlayerPrefs key for the bag record, built lazily from the player id by GetBagData or
        /// DelBagData; SetLayerData relies on GetBagData having set it first.
        /// </summary>
        string bagLocalDataLey;
        /// <summary>
        /// 怪物格子生命值
        /// </summary>
        /// <param name="gridIndex"></param>
        /// <returns></returns>
        public float GetMonsterGridHpRate(int gridIndex)
        {
            if (!npcHpDic.ContainsKey(gridIndex))
            {
                return 0;
            }
            // Sums residual and max HP across every NPC in the grid, e.g. 30+20 of 50+50 gives
            // 0.5.
            float residueHp = 0;
            float maxHp = 0;
            PushExpeditionNpcBloodResponse gridHpData = npcHpDic[gridIndex];
            for (int i = 0; i < gridHpData.npcBloodList.Count; i++)
            {
                ExpeditionNpcBloodStruct child = gridHpData.npcBloodList[i];
                residueHp += child.residueHp;
                maxHp += child.maxHp;
            }
            return residueHp / Mathf.Max(0, maxHp);
        }
        /// <summary>
        /// 部队对战需要的数据
        /// </summary>
        /// <param name="armyTid"></param>
        /// <param name="gridIndex">怪物格子num 用于 查找血量数据</param>
        /// <returns></returns>
        public EnemyData[] GetEnemyArrayData(int armyTid, int gridIndex)
        {
            NpcArmyBean sdNpcArmyData = TableManager.GetNpcArmyData(armyTid);
            // Enemy entries come from the NPC army's team list through the battle-array model.
            // Each entry's hp and maxHp are then replaced by the pushed values, matching result
            // position i to the npcBloodList entry whose index field is i.
            EnemyData[] resultData = DB.BattleArrayDB.GetEnemyArrayData(sdNpcArmyData.teamArray.ToArray(), null, null, null, null);
            for (int i = 0; i < resultData.Length; i++)
            {
                EnemyData child = resultData[i];
                child.hp = GetNpcHp(gridIndex, i);
                child.maxHp = GetNpcMaxHp(gridIndex, i);
            }
            return resultData;
        }
        /// <summary>
        /// 获取当前怪物生命值
        /// </summary>
        /// <param name="gridIndex"></param>
        /// <param name="posIndex"></param>
        /// <returns></returns>
        public int GetNpcHp(int gridIndex, int posIndex)
        {
            if (!npcHpDic.ContainsKey(gridIndex))
            {
                // An unknown grid, or a position with no entry, yields 0 here, while GetNpcMaxHp
                // yields 1, so hp/maxHp gives 0 rather than dividing by zero.
                return 0;
            }
            PushExpeditionNpcBloodResponse npcHpData = npcHpDic[gridIndex];
            for (int i = 0; i < npcHpData.npcBloodList.Count; i++)
            {
                ExpeditionNpcBloodStruct child = npcHpData.npcBloodList[i];
                if (child.index == posIndex)
                {
                    return child.residueHp;
                }
            }
            return 0;
        }
        /// <summary>
        /// 最大生命值
        /// </summary>
        /// <param name="gridIndex"></param>
        /// <param name="posIndex"></param>
        /// <returns></returns>
        public int GetNpcMaxHp(int gridIndex, int posIndex)
        {
            if (!npcHpDic.ContainsKey(gridIndex))
            {
                return 1;
            }
            PushExpeditionNpcBloodResponse npcHpData = npcHpDic[gridIndex];
            for (int i = 0; i < npcHpData.npcBloodList.Count; i++)
            {
                ExpeditionNpcBloodStruct child = npcHpData.npcBloodList[i];
                if (child.index == posIndex)
                {
                    return child.maxHp;
                }
            }
            return 1;
        }
        /// <summary>
        /// 获取出征武将当前生命值
        /// </summary>
        /// <param name="heroUpUid"></param>
        /// <returns></returns>
        public int GetHeroHp(string heroUpUid)
        {
            if (!upHeroHp.ContainsKey(heroUpUid))
            {
                // Uses the same 0 and 1 defaults as the NPC getters for a hero uid with no HP
                // record.
                return 0;
            }
            return upHeroHp[heroUpUid].residueHp;
        }
        /// <summary>
        /// 获取出征武将最大生命值
        /// </summary>
        /// <param name="heroUpUid"></param>
        /// <returns></returns>
        public int GetHeroMaxHp(string heroUpUid)
        {
            if (!upHeroHp.ContainsKey(heroUpUid))
            {
                return 1;
            }
            return upHeroHp[heroUpUid].maxHp;
        }
        public int GetExpeditionTid()
        {
            // Composes the ID as difficulty times 100 plus storey, e.g. difficulty 3 with storey
            // 12 gives 312; layerData must be set before this is called.
            return layerData.nowDifficulty * 100 + layerData.storey;
        }
        /// <summary>
        /// 远征 背包数据
        /// </summary>
        public Dictionary<string, List<string>> GetBagData()
        {
            if (bagLocalDataLey == null)
            {
                bagLocalDataLey = DB.MainDB.playerInfoStruct.id + "ExpeditionBagLog";
            }
            // PlayerPrefs.GetString returns an empty string for a missing key, which maps to a new
            // empty dictionary. Otherwise the stored JSON is parsed again on each call, so every
            // caller gets its own copy.
            string str = PlayerPrefs.GetString(bagLocalDataLey);
            if (str != string.Empty)
            {
                return JsonMapper.ToObject<Dictionary<string, List<string>>>(str);
            }
            return new Dictionary<string, List<string>>();
        }
        /// <summary>
        /// layerIndex 层的key    value列表
        /// </summary>
        /// <param name="layerIndex"></param>
        /// <returns></returns>
        public List<string> GetLayerData(string layerIndex)
        {
            Dictionary<string, List<string>> bagData = GetBagData();
            List<string> result = bagData.ContainsKey(layerIndex) ? bagData[layerIndex] : new List<string>();
            // This only stores into the freshly parsed copy, not PlayerPrefs; changes to the
            // returned list persist only when passed to SetLayerData.
            bagData[layerIndex] = result;
            return result;
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="layerIndex"></param>
        /// <param name="data"></param>
        public void SetLayerData(string layerIndex, List<string> data)
        {
            Dictionary<string, List<string>> bagData = GetBagData();
            bagData[layerIndex] = data;
            // Rewrites the whole dictionary so that other layers' entries are kept; nothing here
            // calls PlayerPrefs.Save.
            PlayerPrefs.SetString(bagLocalDataLey, JsonMapper.ToJson(bagData));
        }
        /// <summary>
        /// 清除记录
        /// </summary>
        public void DelBagData()
        {
            if (bagLocalDataLey == null)
            {
                bagLocalDataLey = DB.MainDB.playerInfoStruct.id + "ExpeditionBagLog";
            }
            // Removes the record for all layers of this player at once.
            PlayerPrefs.DeleteKey(bagLocalDataLey);
        }
    }
}
