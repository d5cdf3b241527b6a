/*
 * Reacts to server responses for the main game state. Each handler casts its object argument to
 * the response type and copies fields into selfDB, DB.MainDB or related stores, then may raise UI
 * notices with Mvc.Send, open views with Mvc.Open, or fire more SocketRequests. TakeServer
 * requests journey info, main page icons and the offline reward after base setup, and the journey
 * info reply in turn requests GetResourceEctypeInfo. The login and game-setting replies mirror the
 * music and sound switches into PlayerPrefs under keys suffixed with the user name, so they are
 * kept per account.
 */
using com.fentavan.mvc;
using Script.core.fairy;
using UnityEngine;
using game.constant;
using game.protocol;
using game.proto;
using Newtonsoft.Json;
using game.fairy;
using Script.game.constant;
using System;
using System.Linq;
using com.fentavan.net.socket;



namespace game {
    public partial class MainModule : FairyBaseModule<MainDB> {

        public MainView mainView;

        public MainModule() : base() {
            warWandTick = -1;          
            //同意协议，重连任务服
            isReconnectTaskServer = true;
        }
        
        /// <summary>
        /// Takes only the level of each hero from the sweep reply and passes the hero's current
        /// heroExp back unchanged, so this response never changes experience. Ids that NewHeroDB
        /// does not know are ignored.
        /// </summary>
        private void S_SweepCrusade(object data)
        {
            var m = (SweepCrusadeResponse)data;

            for (int i = 0; i < m.heroList.Count; i++)
            {
                NewHeroModel hero = DB.NewHeroDB.GetHero(m.heroList[i].id);
                if (hero != null)
                {
                    hero.SetHeroLv(m.heroList[i].heroLv, hero.heroExp);
                }

            }
        }


        /// <summary>
        /// Same loop as S_SweepCrusade, but both level and experience come from the response.
        /// Unknown hero ids are skipped.
        /// </summary>
        private void S_PushFightResultAward(object data)
        {
            PushFightResultAwardResponse m = (PushFightResultAwardResponse)data;

            for (int i = 0; i < m.heroList.Count; i++)
            {
                NewHeroModel hero = DB.NewHeroDB.GetHero(m.heroList[i].id);
                if (hero != null)
                {
                    hero.SetHeroLv(m.heroList[i].heroLv, m.heroList[i].heroExp);
                }

            }
        }
        /// <summary>
        /// Logout pushed by the server returns to the login screen through the session's gameMain,
        /// with both flags passed as true.
        /// </summary>
        private void S_PushLoginOut(object data)
        {
            Session.GetInstance().gameMain.ShowLogin(true, true);
        }

        /// <summary>
        /// Fills systemHitDic with fixed tip texts keyed by SystemHitTypeConst, covering play-time
        /// limits for minors and age-based payment limits. Clear runs first so the Adds never meet
        /// keys that already exist.
        /// </summary>
        private void InitSystemHitData()
        {

            selfDB.systemHitDic.Clear();
            selfDB.systemHitDic.Add(SystemHitTypeConst.HolidaysTips, "未成年人用户仅可周五、周六、周日和法定节假日每日20时至21时体验游戏，其他时间段禁用，请合理安排游戏时间，做适当身体活动。");
            selfDB.systemHitDic.Add(SystemHitTypeConst.OffLineTips, "您处于禁用时间段登录，系统将强制下线休息，请合理安排游戏时间，注意休息。");
            selfDB.systemHitDic.Add(SystemHitTypeConst.Pay_EightYears, "未满8岁的用户不能充值。");
            selfDB.systemHitDic.Add(SystemHitTypeConst.Pay_SixteenYears, "8岁以上未满16岁的用户，单次充值金额不得超过50元人民币，每月充值金额累计不得超过200元人民币，请合理消费。");
            selfDB.systemHitDic.Add(SystemHitTypeConst.Pay_SixteenYears2, "8岁以上未满16岁的用户，每月充值金额累计不得超过200元人民币，您已超额，请合理消费。");
            selfDB.systemHitDic.Add(SystemHitTypeConst.Pay_EighteenYears, "16岁以上未满18岁的用户，单次充值金额不得超过100元人民币，每月充值金额累计不得超过400元人民币，请合理消费。");
            selfDB.systemHitDic.Add(SystemHitTypeConst.Pay_EighteenYears2, "16岁以上未满18岁的用户，每月充值金额累计不得超过400元人民币，您已超额，请合理消费。");

        }

        /// <summary>
        /// Sets the current map and its boss time together from one push.
        /// </summary>
        private void PushBossTime(object data)
        {
            PushBossTimeResponse m = (PushBossTimeResponse)data;
            DB.MainDB.playerInfoStruct.map = m.mapId;
            DB.MainDB.playerInfoStruct.mapTime = m.bossTime;
        }
        /// <summary>
        /// Replaces goldJurisdictionHeros with the response list instead of merging into it.
        /// </summary>
        private void FuncPlayerName(object data)
        {
            FuncPlayerNameResponse m = (FuncPlayerNameResponse)data;
            selfDB.goldJurisdictionHeros = m.list;

        }

        /// <summary>
        /// Merges the claimed ids into journeyDrawIds and skips ids already present, so the list
        /// holds no duplicates. For example, {1,2} merged with minutiaIds {2,3} becomes {1,2,3}.
        /// journeyVipDrawIds is left untouched, and afterwards the rewards are shown,
        /// GetJourneyAward is sent and the checkpoint red dot is recomputed.
        /// </summary>
        private void S_AllDrawPassAward(object data)
        {
            var m = (AllDrawPassAwardResponse)data;
            for (int i = 0; i < m.minutiaIds.Length; i++)
            {
                if (selfDB.journeyDrawIds.Contains(m.minutiaIds[i]) == false)
                {
                    selfDB.journeyDrawIds.Add(m.minutiaIds[i]);
                }
            }
            Mvc.Open(CongratulationGetIconDoubleView.Name, m.list);
            Mvc.Send(NC.GetJourneyAward, null);
            selfDB.SetCheckPointRewardList_Red();
        }

        /// <summary>
        /// Keeps the whole response as miniGameInfo.
        /// </summary>
        private void PushMiniGameEvent(object data)
        {
            selfDB.miniGameInfo = (PushMiniGameEventResponse)data;
        }

        private void S_PushMiniGameEvent(object data)
        {
            var m = (PushMiniGameEventResponse)data;
        }

        /// <summary>
        /// Only the hang-up start time is kept from this reply.
        /// </summary>
        private void HangUpRewardOnline(object data)
        {
            var m = (HangUpRewardOnlineResponse)data;
            DB.MainDB.configStruct.hangUpStartTime = m.startTime;
        }

        /// <summary>
        /// Boss time is stored before the popup opens. Result 0 opens the loss popup with the
        /// battle-details and retry buttons hidden; any other result opens the win popup built from
        /// the response.
        /// </summary>
        private void WorldBossReward(object data)
        {
            var m = (WorldBossRewardResponse)data;
            DB.MainDB.playerInfoStruct.mapTime = m.bossTime;

            if (m.result == 0)
            {
                FightResultFailView.Open(LosePopupView.Name, new FightResultFailView.Arg()
                {
                    showBattleDetailsBtn = false,
                    showChallengeAgainBtn = false
                });
            }
            else
            {
                FightResultWinView.Open(WorldBossWinPopupView.Name, new FightResultWinView.Arg(m));
            }

            // Every boss entry with the reply's mapId gets the new boss time. isFirst changes from
            // 0 to 1 only when the result is 1, so a loss never marks a first clear.
            if (DB.MainDB.worldBossList.Count > 0)
            {
                for (var i = 0; i < DB.MainDB.worldBossList.Count; i++)
                {
                    if (DB.MainDB.worldBossList[i].mapId == m.mapId)
                    {
                        DB.MainDB.worldBossList[i].bossTime = m.bossTime;
                        if (DB.MainDB.worldBossList[i].isFirst == 0 && m.result == 1)
                        {
                            DB.MainDB.worldBossList[i].isFirst = 1;
                        }
                    }
                }
            }
        }

        private void ShowRewardOnline(object data)
        {
            Mvc.Open(HangRewordPopupView.Name, data);
        }

        /// <summary>
        /// The first claim of an id goes into journeyDrawIds; if the id is already there, the claim
        /// is recorded in journeyVipDrawIds instead. For example, claiming id 5 twice puts it in
        /// journeyDrawIds first and then in journeyVipDrawIds.
        /// </summary>
        private void S_DrawPassAward(object data)
        {
            var m = (DrawPassAwardResponse)data;
            if (selfDB.journeyDrawIds.Contains(m.minutiaId))
            {
                selfDB.journeyVipDrawIds.Add(m.minutiaId);
            }
            else
            {
                selfDB.journeyDrawIds.Add(m.minutiaId);
            }
            Mvc.Open(CongratulationGetIconDoubleView.Name, m.list);
            Mvc.Send(NC.GetJourneyAward, null);
            selfDB.SetCheckPointRewardList_Red();
        }

        /// <summary>
        /// Replaces both claim lists wholesale with the server's arrays, so local additions made by
        /// the draw handlers are overwritten. The red dot is then recomputed from the new lists.
        /// </summary>
        private void S_PushJoureyAwardInfo(object data)
        {
            PushJoureyAwardInfoResponse m = (PushJoureyAwardInfoResponse)data;
            selfDB.minutiaId = m.minutiaId;
            selfDB.journeyDrawIds = m.drawIds;
            selfDB.journeyVipDrawIds = m.vipDrawIds;
            selfDB.SetCheckPointRewardList_Red();
        }

        /// <summary>
        /// Requests the world boss list, then stores the offline reward and takes mapTime from its
        /// newBossTime.
        /// </summary>
        private void ShowRewardOffline(object data)
        {
            SocketRequests.WorldBossList();
            GameLog.CaoInfo1("收到离线协议");
            DB.MainDB.offlineRewardInfo = (ShowRewardOfflineResponse)data;
            DB.MainDB.playerInfoStruct.mapTime = DB.MainDB.offlineRewardInfo.newBossTime;
        }

        private void PushRankTime(object data)
        {
            PushRankTimeResponse m = (PushRankTimeResponse)data;
            selfDB.rankRefreshRestTime = m.refreshTime;
        }

        /// <summary>
        /// Daily reset push: the response fields are not read. The handler only re-requests
        /// seven-day and daily missions, main page icons, player config and journey info.
        /// </summary>
        private void PushEveryDayZero(object data)
        {
            PushEveryDayZeroResponse m = (PushEveryDayZeroResponse)data;
            SocketRequests.MissionSevenDayList();
            SocketRequests.MissionDailyList();
            SocketRequests.MainPageIcon();
            SocketRequests.PlayerConfig();
            SocketRequests.GetJourneyInfo();
        }

        /// <summary>
        /// maxWarWand takes the pushed warWand value.
        /// </summary>
        private void PushWarWand(object data)
        {
            PushWarWandResponse m = (PushWarWandResponse)data;
            selfDB.maxWarWand = m.warWand;
        }



        /// <summary>
        /// Sends Task_RedPoint with true when the red dot ids include 2 or 3. Other ids send
        /// nothing, and no false notice is sent.
        /// </summary>
        private void S_RedDot(object data)
        {
            RedDotResponse m = (RedDotResponse)data;
            if (m.redDot.Contains(3) || m.redDot.Contains(2))
            {

                Mvc.Send(NC.Task_RedPoint, true);
            }
        }

        /// <summary>
        /// The flags are stored as received. PlayerPrefs gets "true" only for the value 1, and any
        /// other value writes "false"; each key is a fixed prefix plus userName.
        /// </summary>
        private void S_GameSetting(object data)
        {
            var m = (GameSettingResponse)data;
            DB.MainDB.gameSettingStruct.music = m.music;
            DB.MainDB.gameSettingStruct.soundEffects = m.soundEffects;
            if (m.music == 1)
            {
                PlayerPrefs.SetString("musicswitch" + DB.MainDB.userName, "true");
            }
            else
            {
                PlayerPrefs.SetString("musicswitch" + DB.MainDB.userName, "false");
            }
            if (m.soundEffects == 1)
            {
                PlayerPrefs.SetString("SoundSwitch" + DB.MainDB.userName, "true");
            }
            else
            {
                PlayerPrefs.SetString("SoundSwitch" + DB.MainDB.userName, "false");
            }

        }

        /// <summary>
        /// Journey progress only moves forward: with a stored id of 10, a reply with result 2 and
        /// id 12 raises it to 12, while id 8 or any other result leaves 10. After that,
        /// CheckPoint_Pass is sent, auto journey is switched off and the big-map red dot is
        /// re-evaluated.
        /// </summary>
        private void ChallengeJourney(object data)
        {
            var m = (ChallengeJourneyResponse)data;
            GameLog.LiInfo(string.Format("远征id: {0}", m.minutiaId));

            if (m.result == 2 && m.minutiaId > selfDB.journeyInfo.minutiaId)
            {
                selfDB.journeyInfo.minutiaId = m.minutiaId;
            }

            var mid = selfDB.journeyInfo.minutiaId;
            var task3 = TableManager.GetTDTasksData(1);

            Mvc.Send(NC.CheckPoint_Pass, null);

            DB.GmDB.isAutoJourney = false;

            DB.MapDB.SetBigMapRedIfPossible();
        }
        /// <summary>
        /// The old level is read before it is overwritten. A rise, for example 9 to 10, sends
        /// RoleLv_Change true and MainCityLv_Change, refreshes the main page icons and broadcasts
        /// OnRoleLevelUp. An equal or lower level only sends RoleLv_Change false.
        /// </summary>
        private void S_PushPlayerRoleLv(object data)
        {
            var m = (PushPlayerRoleLvResponse)data;
            GameLog.CaoInfo1("获得经验");
            int level = selfDB.playerInfoStruct.roleLv;
            selfDB.playerInfoStruct.roleLv = m.roleLv;
            selfDB.playerInfoStruct.experience = m.experience;
            if (level < m.roleLv)
            {
                Mvc.Send(NC.RoleLv_Change, true);
                Mvc.Send(NC.MainCityLv_Change, true);
                SocketRequests.MainPageIcon();
                MessageManager.Broadcast(GameEvent.OnRoleLevelUp);
            }
            else
            {
                Mvc.Send(NC.RoleLv_Change, false);
            }

            GameLog.CaoInfo1("当前等级：" + m.roleLv);
        }

        /// <summary>
        /// Moves to the new map id and stores its boss time and jump count. The old map is logged
        /// before it is overwritten.
        /// </summary>
        private void WorldMapUpdate(object data)
        {
            var m = (WorldMapUpdateResponse)data;
            GameLog.LiInfo(string.Format("地图更新前: {0}", selfDB.playerInfoStruct.map));
            selfDB.playerInfoStruct.map = m.id;
            selfDB.playerInfoStruct.mapTime = m.bossTime;
            selfDB.configStruct.mapJumpTimes = m.mapJumpTimes;
            GameLog.LiInfo(string.Format("地图更新后: {0}", m.id));
        }

        /// <summary>
        /// Type 1 carries the remaining buy count, and any other type carries the next war-wand
        /// update time, so each reply changes only one of the two fields.
        /// </summary>
        private void RecoverWarWand(object data)
        {
            var m = (RecoverWarWandResponse)data;

            if (m.type == 1)
            {
                selfDB.restWarWandBuyCount = m.buyCount;
            }
            else
            {
                selfDB.warNextUpdateTime = m.warUpdateTime;
            }
        }



        /// <summary>
        /// Base setup runs first. The journey request is answered through GetJourneyInfo, which
        /// then asks for the ectype info.
        /// </summary>
        public override void TakeServer()
        {
            base.TakeServer();
            SocketRequests.GetJourneyInfo();
            SocketRequests.MainPageIcon();
            GameLog.LiInfo("请求离线挂机协议");
            SocketRequests.ShowRewardOffline();
        }
        /// <summary>
        /// Copies resetCount and residueCount onto the first boss entry with the same minutiaId and
        /// stops there. If no entry matches, the pushed struct itself is appended to the list.
        /// </summary>
        private void PushJourneyBossLimit(object data)
        {
            var m = (PushJourneyBossLimitResponse)data;
            bool exist = false;
            for (int i = 0; i < selfDB.journeyInfo.bossList.Count; i++)
            {
                JourneyStruct ele = selfDB.journeyInfo.bossList[i];
                if (ele.minutiaId == m.journeyStruct.minutiaId)
                {
                    ele.resetCount = m.journeyStruct.resetCount;
                    ele.residueCount = m.journeyStruct.residueCount;
                    exist = true;
                    break;
                }
            }

            if (exist == false)
            {
                selfDB.journeyInfo.bossList.Add(m.journeyStruct);
            }

        }

        /// <summary>
        /// Replaces journeyInfo wholesale, recomputes the reward red dot, requests
        /// GetResourceEctypeInfo, and sends UpdateJourney so listeners can redraw.
        /// </summary>
        private void GetJourneyInfo(object data)
        {
            selfDB.journeyInfo = (GetJourneyInfoResponse)data;
            DB.MainDB.SetCheckPointRewardList_Red();
            SocketRequests.GetResourceEctypeInfo();
            Mvc.Send(NC.UpdateJourney, null);
        }

        private void S_PushPlayerFund(object data)
        {
            PushPlayerFundResponse m = (PushPlayerFundResponse)data;
        }
        /// <summary>
        /// Takes player info, settings and server id from the reply and mirrors music and sound
        /// into PlayerPrefs the same way S_GameSetting does. It then stores the war-wand buy count,
        /// login time and next update time. Unlike S_GameSetting, it replaces the whole
        /// gameSettingStruct.
        /// </summary>
        private void S_Login(object data)
        {
            var m = (LoginResponse)data;

            selfDB.playerInfoStruct = m.playerInfoStruct;
            selfDB.gameSettingStruct = m.gameSettingStruct;
            selfDB.serverId = m.serverId;
            if (m.gameSettingStruct.music == 1)
            {
                PlayerPrefs.SetString("musicswitch" + DB.MainDB.userName, "true");
            }
            else
            {
                PlayerPrefs.SetString("musicswitch" + DB.MainDB.userName, "false");
            }
            if (m.gameSettingStruct.soundEffects == 1)
            {
                PlayerPrefs.SetString("SoundSwitch" + DB.MainDB.userName, "true");
            }
            else
            {
                PlayerPrefs.SetString("SoundSwitch" + DB.MainDB.userName, "false");
            }
            selfDB.restWarWandBuyCount = m.buyCount;
            selfDB.loginTime = m.loginTime;
            selfDB.warNextUpdateTime = m.warUpdateTime;

            GameLog.LiInfo(string.Format("登录时间戳: {0}", selfDB.loginTime));
            GameLog.LiInfo(string.Format("战令时间戳: {0}", selfDB.warNextUpdateTime));
        }
    }
}
