/*
 * Registers, in Init, each server command this module handles, pairing a CmdConst id with the
 * handler method that receives the decoded response as an object. Init then fills the system tip
 * dictionary through InitSystemHitData. The warWandTick field is kept here beside the
 * registrations and is given its start value by the MainModule constructor.
 */
using Script.core.fairy;
using game.constant;
using game.proto;
using Newtonsoft.Json;
using game.fairy;
using Script.game.constant;
using com.fentavan.net.socket;
using UnityEngine;
using com.fentavan.mvc;

namespace game
{
    partial class MainModule
    {
        /// <summary>
        /// Starts at -1, assigned in the MainModule constructor.
        /// </summary>
        private int warWandTick;

        /// <summary>
        /// Each onCmd call binds one server command id to a handler taking the response as object.
        /// The handler then casts it to the matching response type, so the id and the handler's
        /// cast must agree.
        /// </summary>
        public override void Init()
        {
            onCmd(CmdConst.S_GetJourneyInfo, GetJourneyInfo);
            onCmd(CmdConst.S_PushMiniGameEvent, S_PushMiniGameEvent);
            onCmd(CmdConst.S_Login, S_Login);
            onCmd(CmdConst.S_RedDot, S_RedDot);
            onCmd(CmdConst.S_PushPlayerRoleLv, S_PushPlayerRoleLv);
            onCmd(CmdConst.S_PushJourneyBossLimit, PushJourneyBossLimit);
            onCmd(CmdConst.S_ChallengeJourney, ChallengeJourney);
            onCmd(CmdConst.S_RecoverWarWand, RecoverWarWand);
            onCmd(CmdConst.S_WorldMapUpdate, WorldMapUpdate);
            onCmd(CmdConst.S_GameSetting, S_GameSetting);

            onCmd(CmdConst.S_PushWarWand, PushWarWand);
            onCmd(CmdConst.S_PushEveryDayZero, PushEveryDayZero);
            onCmd(CmdConst.S_PushRankTime, PushRankTime);
            onCmd(CmdConst.S_PushJoureyAwardInfo, S_PushJoureyAwardInfo);
            onCmd(CmdConst.S_DrawPassAward, S_DrawPassAward);
            onCmd(CmdConst.S_AllDrawPassAward, S_AllDrawPassAward);
            onCmd(CmdConst.S_ShowRewardOnline, ShowRewardOnline);
            onCmd(CmdConst.S_HangUpRewardOnline, HangUpRewardOnline);
            onCmd(CmdConst.S_WorldBossReward, WorldBossReward);
            onCmd(CmdConst.S_PushMiniGameEvent, PushMiniGameEvent);
            onCmd(CmdConst.S_FuncPlayerName, FuncPlayerName);
            onCmd(CmdConst.S_PushBossTime, PushBossTime);
            onCmd(CmdConst.S_PushLoginOut, S_PushLoginOut);
            onCmd(CmdConst.S_PushFightResultAward, S_PushFightResultAward);
            onCmd(CmdConst.S_SweepCrusade, S_SweepCrusade);
            // Runs after all registrations and clears the dictionary first, so calling Init again
            // rebuilds the tips instead of adding the same keys twice.
            InitSystemHitData();
        }
    }

}
