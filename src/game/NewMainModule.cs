/*
 * Binds server command ids to handlers and copies each payload into this module's data store and
 * the shared DB, so other code reads the current player, journey, war wand, map and setting state.
 * Init must run before any handler fires. Each handler casts the object payload to one response
 * type, so a payload of another type throws InvalidCastException. S_Login seeds player info,
 * settings, currency, items and war wand counters, and later pushes overwrite parts of that state.
 * Some handlers also broadcast MVC notifications or send follow-up socket requests.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using DG.Tweening;
using game;
using game.constant;
using game.proto;
using game.protocol;
using Script.core.fairy;
using Script.game.db;
using System.Linq;
using UnityEngine;

namespace game
{
    public class NewMainModule : FairyBaseModule<NewMainDB>
    {
        private int warWandTick = -1;

        public NewMainModule()
        {
            this.isReconnectTaskServer = true;
        }

        public override void Init()
        {
            // A handler runs only for a command id bound here through onCmd.
            base.onCmd(CmdConst.S_GetJourneyInfo, new CmdResponse(this.GetJourneyInfo));
            base.onCmd(CmdConst.S_PushMiniGameEvent, new CmdResponse(this.S_PushMiniGameEvent));
            base.onCmd(CmdConst.S_Login, new CmdResponse(this.S_Login));
            base.onCmd(CmdConst.S_PlayerConfig, new CmdResponse(this.S_PlayerConfig));
            base.onCmd(CmdConst.S_PushPlayerFund, new CmdResponse(this.S_PushPlayerFund));
            base.onCmd(CmdConst.S_RedDot, new CmdResponse(this.S_RedDot));
            base.onCmd(CmdConst.S_PushPlayerRoleLv, new CmdResponse(this.S_PushPlayerRoleLv));
            base.onCmd(CmdConst.S_PushJourneyBossLimit, new CmdResponse(this.PushJourneyBossLimit));
            base.onCmd(CmdConst.S_RecoverWarWand, new CmdResponse(this.RecoverWarWand));
            base.onCmd(CmdConst.S_WorldMapUpdate, new CmdResponse(this.WorldMapUpdate));
            base.onCmd(CmdConst.S_GameSetting, new CmdResponse(this.S_GameSetting));
            base.onCmd(CmdConst.S_PushWarWand, new CmdResponse(this.PushWarWand));
            base.onCmd(CmdConst.S_PushEveryDayZero, new CmdResponse(this.PushEveryDayZero));
            base.onCmd(CmdConst.S_PushRankTime, new CmdResponse(this.PushRankTime));
            base.onCmd(CmdConst.S_PushJoureyAwardInfo, new CmdResponse(S_PushJoureyAwardInfo));

            base.onCmd(CmdConst.S_AllDrawPassAward, new CmdResponse(this.S_AllDrawPassAward));
            base.onCmd(CmdConst.S_ShowRewardOffline, new CmdResponse(this.ShowRewardOffline));
            base.onCmd(CmdConst.S_HangUpRewardOnline, new CmdResponse(this.HangUpRewardOnline));

            base.onCmd(CmdConst.S_PushMiniGameEvent, new CmdResponse(this.PushMiniGameEvent));

            base.onCmd(CmdConst.S_FuncPlayerName, new CmdResponse(this.FuncPlayerName));
            base.onCmd(CmdConst.S_PushBossTime, new CmdResponse(this.PushBossTime));
        }

        private void S_PlayerConfig(object data)
        {
            PlayerConfigResponse response = (PlayerConfigResponse)data;
            // A null config is ignored, so the previous configStruct is kept rather than cleared.
            if (response.config != null)
            {
                DB.MainDB.configStruct = response.config;
            }
        }

        private void PushBossTime(object data)
        {
            PushBossTimeResponse response = (PushBossTimeResponse)data;
            // The map id and boss timer are written together, as in WorldMapUpdate, so the map id
            // and its timer are updated as a pair.
            DB.MainDB.playerInfoStruct.map = response.mapId;
            DB.MainDB.playerInfoStruct.mapTime = response.bossTime;
        }

        private void FuncPlayerName(object data)
        {
            FuncPlayerNameResponse response = (FuncPlayerNameResponse)data;
            this.selfDB.goldJurisdictionHeros = response.list;
        }

        private void S_AllDrawPassAward(object data)
        {
            AllDrawPassAwardResponse response = (AllDrawPassAwardResponse)data;
            // Merges the incoming ids into journeyDrawIds and skips any already present. For
            // example, [1,2] merged with [2,3] gives [1,2,3]. journeyDrawIds must be non-null, so
            // S_PushJoureyAwardInfo has to have set it first.
            for (int i = 0; i < response.minutiaIds.Length; i++)
            {
                if (!selfDB.journeyDrawIds.Contains(response.minutiaIds[i]))
                {
                    selfDB.journeyDrawIds.Add(response.minutiaIds[i]);
                }
            }
            Mvc.Send(NC.GetJourneyAward, null);
            // Runs after the merge so the red dot state is computed from the new ids.
            selfDB.SetCheckPointRewardList_Red();
        }

        private void PushMiniGameEvent(object data)
        {

        }

        private void S_PushMiniGameEvent(object data)
        {
            PushMiniGameEventResponse response = (PushMiniGameEventResponse)data;
        }

        private void HangUpRewardOnline(object data)
        {

        }

        private void S_PushJoureyAwardInfo(object data)
        {
            PushJoureyAwardInfoResponse response = (PushJoureyAwardInfoResponse)data;
            selfDB.minutiaId = response.minutiaId;
            // Replaces the drawn id list outright, unlike the merge in S_AllDrawPassAward.
            selfDB.journeyDrawIds = response.drawIds;
            selfDB.SetCheckPointRewardList_Red();
        }

        private void ShowRewardOffline(object data)
        {
            GameLog.CaoInfo1("收到离线协议");
            // The whole offline response is kept, and its newBossTime overwrites the boss timer
            // set at login or by map pushes.
            DB.MainDB.offlineRewardInfo = (ShowRewardOfflineResponse)data;
            DB.MainDB.playerInfoStruct.mapTime = DB.MainDB.offlineRewardInfo.newBossTime;

        }

        private void PushRankTime(object data)
        {
            PushRankTimeResponse response = (PushRankTimeResponse)data;
            this.selfDB.rankRefreshRestTime = response.refreshTime;
        }

        private void PushEveryDayZero(object data)
        {
            // The payload is never read. This push only triggers the five list and info requests
            // below.
            PushEveryDayZeroResponse response = (PushEveryDayZeroResponse)data;
            SocketRequests.MissionSevenDayList();
            SocketRequests.MissionDailyList();
            SocketRequests.MainPageIcon();
            SocketRequests.PlayerConfig();
            SocketRequests.GetJourneyInfo();
        }

        private void PushWarWand(object data)
        {
            PushWarWandResponse response = (PushWarWandResponse)data;
            this.selfDB.maxWarWand = response.warWand;
        }

        private void S_RedDot(object data)
        {
            RedDotResponse response = (RedDotResponse)data;
            // The notification is sent only when the list holds 3 or 2. Otherwise nothing is sent,
            // so this handler never sends false to clear the task red point.
            if (response.redDot.Contains(3) || response.redDot.Contains(2))
            {
                Mvc.Send(NC.Task_RedPoint, true);
            }
        }

        private void S_GameSetting(object data)
        {
            GameSettingResponse response = (GameSettingResponse)data;
            DB.MainDB.gameSettingStruct.music = response.music;
            DB.MainDB.gameSettingStruct.soundEffects = response.soundEffects;

            // Only 1 maps to "true"; 0 or any other value stores "false". The key has the user
            // name appended, so each account keeps its own switch, and S_Login writes the same
            // keys.
            if (response.music == 1)
            {
                PlayerPrefs.SetString("musicswitch" + DB.MainDB.userName, "true");
            }
            else
            {
                PlayerPrefs.SetString("musicswitch" + DB.MainDB.userName, "false");

            }
            if (response.soundEffects == 1)
            {
                PlayerPrefs.SetString("SoundSwitch" + DB.MainDB.userName, "true");
            }
            else
            {
                PlayerPrefs.SetString("SoundSwitch" + DB.MainDB.userName, "false");
            }

        }

        private void S_PushPlayerRoleLv(object data)
        {

        }

        private void WorldMapUpdate(object data)
        {
            WorldMapUpdateResponse response = (WorldMapUpdateResponse)data;
            GameLog.LiInfo($"地图更新前: {this.selfDB.playerInfoStruct.map}");
            this.selfDB.playerInfoStruct.map = response.id;
            this.selfDB.playerInfoStruct.mapTime = response.bossTime;
            GameLog.LiInfo($"地图更新后: {response.id}");

        }

        private void RecoverWarWand(object data)
        {
            RecoverWarWandResponse response = (RecoverWarWandResponse)data;
            // Only one field changes per push: type 1 sets the remaining buy count, and every
            // other type sets the next refresh time.
            if (response.type == 1)
            {
                this.selfDB.restWarWandBuyCount = response.buyCount;
            }
            else
            {
                this.selfDB.warNextUpdateTime = response.warUpdateTime;
            }
        }

        public override void TakeServer()
        {
            base.TakeServer();
            GameLog.LiInfo("请求离线挂机协议");
        }

        private void PushJourneyBossLimit(object data)
        {
            PushJourneyBossLimitResponse response = (PushJourneyBossLimitResponse)data;
            bool result = false;
            // Finds the boss entry whose minutiaId matches the pushed one and gives it the pushed
            // resetCount and residueCount. Its other fields are kept. With no match, the pushed
            // struct is appended. journeyInfo must already hold a GetJourneyInfo response, or the
            // loop dereferences null.
            for (int i = 0; i < this.selfDB.journeyInfo.bossList.Count; i++)
            {
                JourneyStruct js = this.selfDB.journeyInfo.bossList[i];
                if (js.minutiaId == response.journeyStruct.minutiaId)
                {
                    js.resetCount = response.journeyStruct.resetCount;
                    js.residueCount = response.journeyStruct.residueCount;
                    result = true;
                    break;
                }
            }
            if (!result)
            {
                this.selfDB.journeyInfo.bossList.Add(response.journeyStruct);
            }
        }

        private void GetJourneyInfo(object data)
        {
            // The full response replaces journeyInfo, and the red dot state is recomputed after
            // the replacement.
            this.selfDB.journeyInfo = (GetJourneyInfoResponse)data;
            DB.MainDB.SetCheckPointRewardList_Red();
        }
        private void S_PushPlayerFund(object data)
        {
            PushPlayerFundResponse response = (PushPlayerFundResponse)data;
            // Item id 4 is written into playerInfoStruct.experience, cast to int, and item id 3
            // into DB.goldCurrency. These writes happen even when ItemDB does not know the id.
            if (response.itemId == 4)
            {
                DB.MainDB.playerInfoStruct.experience = (int)response.amount;
                Debug.Log("经验值：" + response.amount);
            }

            if (response.itemId == 3)
            {
                DB.goldCurrency = response.amount;
            }

            // ItemDB_Refresh is broadcast only for ids that ItemDB returns an item for. For
            // example, a push for id 3 updates goldCurrency, but if GetItem(3) is null, no refresh
            // is sent.
            if (DB.ItemDB.GetItem(response.itemId) == null)
            {
                return;
            }

            Mvc.Send(NC.ItemDB_Refresh, null);
        }

        private void S_Login(object data)
        {
            LoginResponse response = (LoginResponse)data;
            // Login replaces the player info and settings wholesale, so any earlier push data held
            // in them is lost.
            this.selfDB.playerInfoStruct = response.playerInfoStruct;
            this.selfDB.gameSettingStruct = response.gameSettingStruct;
            this.selfDB.serverId = response.serverId;

            Debug.Log("S_Login 登录成功goldCurrency:" + response.goldCurrency);
            DB.goldCurrency = response.goldCurrency;
            // Items 11 and 20 are seeded from playerInfoStruct fields, and a single ItemDB_Refresh
            // follows once both are set.
            DB.ItemDB.SetItem(11, this.selfDB.playerInfoStruct.arenaCoin);
            DB.ItemDB.SetItem(20, this.selfDB.playerInfoStruct.technology);
            Mvc.Send(NC.ItemDB_Refresh, null);

            // Mirrors the login settings into PlayerPrefs with the same per-user keys and the same
            // rule as S_GameSetting.
            if (response.gameSettingStruct.music == 1)
            {
                PlayerPrefs.SetString("musicswitch" + DB.MainDB.userName, "true");
            }
            else
            {
                PlayerPrefs.SetString("musicswitch" + DB.MainDB.userName, "false");

            }
            if (response.gameSettingStruct.soundEffects == 1)
            {
                PlayerPrefs.SetString("SoundSwitch" + DB.MainDB.userName, "true");
            }
            else
            {
                PlayerPrefs.SetString("SoundSwitch" + DB.MainDB.userName, "false");
            }

            // Seeds the war wand counters that RecoverWarWand later updates one at a time.
            selfDB.restWarWandBuyCount = response.buyCount;
            selfDB.loginTime = response.loginTime;
            selfDB.warNextUpdateTime = response.warUpdateTime;
            GameLog.LiInfo($"登录时间戳: {this.selfDB.loginTime}");
            GameLog.LiInfo($"战令时间戳: {this.selfDB.warNextUpdateTime}");

        }
    }
}
