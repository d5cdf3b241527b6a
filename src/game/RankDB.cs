/*
 * Holds ranking and worship state set from elsewhere, such as the worship response, yesterday's
 * gold ranking, the territory occupation ranking and view-open flags. SetWorshipRed derives the
 * worship red-dot flag from the worship counters and the player's nobility table row, then
 * broadcasts it through Mvc. SetOccupyRank stores the list it is given.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.model;
using game.proto;
using game.tab;
using System.Collections.Generic;
using UnityEngine;
using SRF;

namespace game
{
    /// <summary>
    /// 榜单数据
    /// </summary>
    public class RankDB : BaseModel
    {
        /// <summary>
        /// 膜拜信息
        /// </summary>
        public WorshipThearchyResponse worshipInfo;//膜拜信息

        /// <summary>
        /// 昨日金币榜单
        /// </summary>
        public List<GoldRankStruct> yesterdayRankList = new List<GoldRankStruct>();

        /// <summary>
        /// 膜拜规则
        /// </summary>
        public List<string> worshipRules = new List<string>();

        /// <summary>
        /// 昨日金币榜单面板打开状态
        /// </summary>
        public bool isOpenYesterdayrRankView = false;

        /// <summary>
        /// 膜拜面板打开状态
        /// </summary>
        public bool isOpenWorshipView = false;

        /// <summary>
        /// 领取膜拜选择收益
        /// </summary>
        public int income;

        /// <summary>
        /// 膜拜界面红点
        /// </summary>
        public bool isWorshipRed;

        /// <summary>
        /// 领土占领榜单
        /// </summary>
        public List<OccupyRankStruct> occupyRank;

        /// <summary>
        /// Clear leaves every field as it is, so this state is kept across calls to Clear.
        /// </summary>
        public override void Clear()
        {
        }

        /// <summary>
        /// 设置膜拜界面红点
        /// </summary>
        public void SetWorshipRed()
        {
            var isRed = false;
            if (worshipInfo == null)
            {
                // Without worship data the dot is switched off by message, but isWorshipRed keeps
                // its previous value.
                Mvc.Open(MessagePopupView.Name, "没有膜拜数据。");
                Mvc.Send(NC.Worship_Red, false);
                return;
            }

            var sdData = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
            if(sdData == null)
            {
                // A missing nobility row shows a popup and returns without sending a message or
                // changing isWorshipRed.
                Mvc.Open(MessagePopupView.Name, "时代找不到配置。");
                return;
            }

            // Requires the row to have at least one worship entry; a positive num1 there, together
            // with advanced worships remaining, lights the dot.
            if(sdData.worship[0].num1 > 0 && worshipInfo.advancedNum > 0)
            {
                isRed = true;
            }

            // Free worships left, or takeIncome equal to 1, also light it; either condition alone
            // is enough.
            if(worshipInfo.freeNum > 0 || worshipInfo.takeIncome == 1)
            {
                isRed = true;
            }

            isWorshipRed = isRed;
            Mvc.Send(NC.Worship_Red, isRed);
        }

        public void SetOccupyRank(List<OccupyRankStruct> occupyRank)
        {
            this.occupyRank = occupyRank;
        }
    }
}
