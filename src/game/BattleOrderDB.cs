/*
 * Holds battle pass config rows grouped by Pid, along with mission state from the server, and
 * reports whether any reward can be claimed. The constructor builds the grouping from the
 * RechargePass table. SetResponseData later swaps in the mission list and the list of mids whose
 * extra reward was drawn.
 */
using System.Collections.Generic;
using com.fentavan.mvc.model;
using game.proto;
using game.tab;

namespace game
{
    public class BattleOrderDB : BaseModel
    {
        public Dictionary<int, List<RechargePassBean>> boItemDict;
        public List<MissionStruct> mList;
        public List<int> hasDrawMoreRewrds;
        public BattleOrderDB()
        {
            boItemDict = new Dictionary<int, List<RechargePassBean>>();
            mList = new List<MissionStruct>();
            hasDrawMoreRewrds = new List<int>();
            InitCfgData();
        }

        /// <summary>
        /// Left empty, so mission state survives a Clear.
        /// </summary>
        public override void Clear()
        {
        }

        // 战令
        public void InitCfgData()
        {
            Dictionary<int, RechargePassBean> _BoItemsDict = TableManager.GetTable<RechargePassBean>("RechargePass");
            // Starting from a new dictionary means a repeated call rebuilds the groups instead of
            // appending duplicates.
            boItemDict = new Dictionary<int, List<RechargePassBean>>();
            foreach (KeyValuePair<int, RechargePassBean> kv in _BoItemsDict)
            {
                if (!boItemDict.ContainsKey(kv.Value.Pid))
                {
                    boItemDict[kv.Value.Pid] = new List<RechargePassBean>();
                }
                boItemDict[kv.Value.Pid].Add(kv.Value);
            }
        }

        public void SetResponseData(MissionWarMakesListResponse response)
        {
            hasDrawMoreRewrds = response.hasDrawMoreRewrds;
            mList = response.list;
        }

        public bool HasCanGetAward()
        {
            foreach (var item in mList)
            {
                if (item.status == (int)STATUS.CGLQ)
                {
                    return true;
                }
                // A DAST mission counts only while its mid is not yet in hasDrawMoreRewrds.
                if (item.status == (int)STATUS.DAST && !hasDrawMoreRewrds.Contains(item.mid))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
