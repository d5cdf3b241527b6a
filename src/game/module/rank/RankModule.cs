/*
 * Turns rank-related server replies into stored state and UI events. Worship info, yesterday's
 * ranking and the occupy ranking go to selfDB, while achievement and race-popup flags go to
 * DB.MainDB; each handler then signals the UI through Mvc. TakeServer requests worship and
 * occupy-rank data. A hero award that arrives while a journey battle is ready is held in a field,
 * and the main-icon refresh it skipped is sent when Finish_Real_Battle fires.
 */
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.constant;
using game.proto;
using game.protocol;
using game.tab;

namespace game.module.rank
{
    public class RankModule : Script.core.fairy.FairyBaseModule<RankDB>
    {
        /// <summary>
        /// Non-null only while a hero award is waiting for a journey battle to finish;
        /// FinishRealBattle clears it.
        /// </summary>
        private object heroRankAchieveData;

        public override void Init()
        {
            onCmd(CmdConst.S_WorshipThearchy, new CmdResponse(S_WorshipThearchy));
            onCmd(CmdConst.S_YesterdayRank, new CmdResponse(S_YesterdayRank));
            onCmd(CmdConst.S_PushRankAward, new CmdResponse(PushRankAward));
            onCmd(CmdConst.S_DrawRankAward, new CmdResponse(DrawRankAward));
            onCmd(CmdConst.S_PushFightRankRed, new CmdResponse(S_PushFightRankRed));
            onCmd(CmdConst.S_GetHeroAward, new CmdResponse(GetHeroAward));
            onCmd(CmdConst.S_GetOccupyRank, new CmdResponse(OnGetOccupyRank));
            Mvc.On(NC.Finish_Real_Battle, new ListenerMvcEvent(FinishRealBattle));
        }

        private void GetHeroAward(object data)
        {
            _ = (GetHeroAwardResponse)data;
            DB.MainDB.showHeroRankAchievement = true;
            UnityEngine.Debug.LogError("JourneyBattleView.IsFighting(): " + JourneyBattleView.IsFighting());
            // While a journey battle is ready, the data is kept and the method returns before
            // sending MainIcon_Change or opening the popup.
            if (JourneyBattleView.IsReady())
            {
                heroRankAchieveData = data;
                return;
            }
            Mvc.Send(NC.MainIcon_Change, true);
            _ = (RuinsBattleView)Context.viewHanlder.GetView(RuinsBattleView.Name);
            Mvc.Open(HeroRankAchievePopupView.Name, data);
        }

        private void FinishRealBattle(object data)
        {
            // Acts only when an award was held back, sending the icon refresh it skipped and then
            // clearing the field so it is sent once.
            if (heroRankAchieveData != null)
            {
                Mvc.Send(NC.MainIcon_Change, true);
                heroRankAchieveData = null;
            }
        }

        private void PushRankAward(object data)
        {
            PushRankAwardResponse response = (PushRankAwardResponse)data;
            GameLog.LiInfo("神位排名成就: " + response.result);
            // A result of 1 sets the flag, and any other value clears it.
            DB.MainDB.showHeroRankAchievement = response.result == 1;
            Mvc.Send(NC.MainIcon_Change, true);
        }

        private void DrawRankAward(object data)
        {
            DB.MainDB.showHeroRankAchievement = false;
            GameLog.LiInfo("神位排位成就已被领取");
            Mvc.Send(NC.MainIcon_Change, true);
        }

        private void S_PushFightRankRed(object data)
        {
            PushFightRankRedResponse response = (PushFightRankRedResponse)data;
            DB.MainDB.showHeroRankRacePopup = response.result == 1;
            Mvc.Send(NC.MainIcon_RedPoint_Change, 105);
        }

        private void S_YesterdayRank(object data)
        {
            YesterdayRankResponse response = (YesterdayRankResponse)data;
            selfDB.yesterdayRankList = response.rankList;
            selfDB.income = response.income;
            // Without this flag the ranking is only stored, ready for when the view opens later.
            if (DB.RankDB.isOpenYesterdayrRankView)
            {
                Mvc.Open(YesterdayRankView.Name, null);
            }
        }

        private void S_WorshipThearchy(object data)
        {
            WorshipThearchyResponse response = (WorshipThearchyResponse)data;
            selfDB.worshipInfo = response;

            Dictionary<int, RulesBean> rules = TableManager.GetTable<RulesBean>("Rules");
            // Without the Rules table a message popup is shown; the worship info is already
            // stored, but the rule texts and red point are skipped.
            if (rules == null)
            {
                Mvc.Open(MessagePopupView.Name, "配置错误");
                return;
            }

            // The rule texts are filled only while the list is empty, so later replies reuse them
            // without adding duplicates.
            if (DB.RankDB.worshipRules.Count == 0)
            {
                List<int> ruleIds = rules.Keys.ToList();
                foreach (int ruleId in ruleIds)
                {
                    RulesBean rule = rules[ruleId];
                    if (rule.type == 1)
                    {
                        DB.RankDB.worshipRules.Add(rule.txt);
                    }
                }
            }
            DB.RankDB.SetWorshipRed();
        }

        public override void TakeServer()
        {
            SocketRequests.WorshipThearchy();
            SocketRequests.GetOccupyRank();
        }

        private void OnGetOccupyRank(object data)
        {
            GetOccupyRankResponse response = (GetOccupyRankResponse)data;
            selfDB.SetOccupyRank(response.rank);
            // The player's own entry is found by matching the name. If no entry matches, for
            // example when the player holds no maps, the count stays 0.
            DB.MainDB.occupyMapNum = 0;
            OccupyRankStruct own = response.rank.Find(x => x.name == DB.MainDB.playerInfoStruct.name);
            DB.MainDB.occupyMapNum = own == null ? 0 : own.occupyNum;
            // Sent only after both selfDB and DB.MainDB hold the new ranking.
            Mvc.Send(NC.UpdateOccupyRank, null);
        }
    }
}
