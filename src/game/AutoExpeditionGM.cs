/*
 * Fights expedition stages again and again until the player's current stage reaches a stage the
 * user typed. Execute finds the target row in the LevelsFFH table. StartJourney then checks
 * progress and sends a fight request. The FightResult handler passes the win flag on in a
 * ChallengeJourney request. The ChallengeJourney handler shows the result view and, on a double
 * win, schedules Complete, which calls StartJourney again. Close ends the loop: it clears the
 * timer, removes both handlers and resets isGMCmd and isExecute.
 */
using System.Collections.Generic;
using System.Linq;
using Script.core.u3d.tick;
using System;
using com.fentavan.net.socket;
using game.constant;
using game.proto;
using game.protocol;
using com.fentavan.mvc;
using game.tab;

namespace game
{
    public class AutoExpeditionGM : BaseCMCmd, IGMCmd
    {
        public static string Name = "autoExpeditionGM";
        /// <summary>
        /// Set to true while a run is in progress and reset by Close; because it is static, other
        /// code can see it.
        /// </summary>
        public static bool isExecute = false;
        /// <summary>
        /// Target stage row chosen in Execute. currentLevelsFfhBean is the row for the stage being
        /// fought, and Check refreshes it each round.
        /// </summary>
        private LevelsFFHBean levelsFfhBean;
        private LevelsFFHBean currentLevelsFfhBean;
        private int currentMinutiaId = -1;
        private Dictionary<int, LevelsFFHBean> tab;
        /// <summary>
        /// Win flag from the last FightResult. It is combined with the ChallengeJourney result to
        /// decide whether to continue.
        /// </summary>
        private int win;
        /// <summary>
        /// Timer handle from DoOnce. It is -1 until a round is scheduled, and it is passed back to
        /// DoOnce and to ClearTimer in Close.
        /// </summary>
        private int tick = -1;

        public AutoExpeditionGM()
        {
            name = Name;
        }

        private void ListenerCmd()
        {
            Session.GetInstance().netWebScoket.isGMCmd = true;
            Session.GetInstance().netWebScoket.AddCmdListener(CmdConst.S_FightResult, FightResult);
            Session.GetInstance().netWebScoket.setFastCmd(CmdConst.S_FightResult);
            Session.GetInstance().netWebScoket.AddCmdListener(CmdConst.S_ChallengeJourney, ChallengeJourney);
            Session.GetInstance().netWebScoket.setFastCmd(CmdConst.S_ChallengeJourney);
        }


        public void Execute(string[] cmdParams)
        {
            isExecute = true;
            if (DB.BattleArrayDB.GetJourneyHeros().Count <= 0)
            {
                Close("无远征上阵英雄");
                return;
            }
            string gate = cmdParams[0];
            if (gate == "")
            {
                Close("请输入关卡");
                return;
            }

            tab = TableManager.GetTable<LevelsFFHBean>("LevelsFFH");
            List<int> KeysList = tab.Keys.ToList();
            levelsFfhBean = null;
            for (int i = 0; i < KeysList.Count; i++)
            {
                LevelsFFHBean levelsFfh = tab[KeysList[i]];
                if (levelsFfh == null || string.IsNullOrEmpty(levelsFfh.checkPointSerialNum))
                    continue;
                // Stage labels carry the 关 suffix, so a row labelled "12关" matches the input "12".
                var strGate = levelsFfh.checkPointSerialNum.Replace("关", "");
                if (gate == strGate)
                {
                    levelsFfhBean = levelsFfh;
                    break;
                }
            }

            if (levelsFfhBean == null)
            {
                Close("未找到输入的关卡");
                return;
            }

            GameLog.DalrovioDebug("远征准备完毕");
            StartJourney();
        }

        private void StartJourney()
        {
            //先关闭相关界面
            ViewControlUtils.CloseViewByName(JourneyWinPopupView.Name);
            ViewControlUtils.CloseViewByName(JourneyLosePopupView.Name);
            if (!Check())
            {
                // Check has already shown its own message, so the empty tip keeps Close from
                // opening a second popup.
                Close("");
                return;
            }

            GameLog.DalrovioDebug("远征开始");
            ListenerCmd();
            GameLog.DalrovioDebug("设置的远征ID：" + currentLevelsFfhBean.id);
            DB.GmDB.isAutoJourney = true;
            SocketRequests.FightResult(currentLevelsFfhBean.id, 1, 0);
        }

        private bool Check()
        {
            GameLog.DalrovioDebug("当前管卡：" + DB.MainDB.journeyInfo.minutiaId);
            // GetCurLv maps a minutiaId of 0 to 1001, so a player with no progress is treated as
            // being at stage row 1001.
            currentLevelsFfhBean = TableManager.GetLevelsFFHData(GetCurLv());
            // Ids are compared as table keys. A current id of 1005 against a target of 1010
            // continues; 1010 (equal) or 1012 (beyond) stops the run.
            if (currentLevelsFfhBean.id > levelsFfhBean.id)
            {
                Close("输入的关卡比最大通关的关卡id小");
                DB.GmDB.isAutoJourney = false;
                return false;
            }

            if (currentLevelsFfhBean.id == levelsFfhBean.id)
            {
                Close("输入关卡等于最大关卡或已到达指定关卡");
                DB.GmDB.isAutoJourney = false;
                return false;
            }

            if (DB.NewEquipDB.IsFullEquipBag())
            {
                Close("背包满");
                DB.GmDB.isAutoJourney = false;
                return false;
            }

            return true;
        }

        private void FightResult(object data)
        {
            FightResultResponse response = (FightResultResponse)data;
            BattleResultCallback(response.fightResult.win);
        }

        private void BattleResultCallback(int result)
        {
            win = result;
            SocketRequests.ChallengeJourney(currentLevelsFfhBean.chapterId, currentLevelsFfhBean.id, result);
        }

        private void ChallengeJourney(object data)
        {
            ChallengeJourneyResponse response = (ChallengeJourneyResponse)data;
            if (response.result == 1)
            {
                FightResultWinView.Open(WinPopupView.Name, new FightResultWinView.Arg(response));
                DB.GmDB.isAutoJourney = false;
            }
            else
            {
                FightResultFailView.Open(JourneyLosePopupView.Name, new FightResultFailView.Arg());
                DB.GmDB.isAutoJourney = false;
            }

            // The loop continues only when both the server result and the fight win flag are 1.
            // Otherwise the stage name for response.minutiaId is looked up for the closing
            // message.
            if (response.result == 1 && win == 1)
            {
                // The next round starts through Complete after a 500 delay, not directly inside
                // this handler.
                tick = UnityTick.timer.DoOnce(500, Complete, tick);
            }
            else
            {
                LevelsFFHBean data1 = tab[response.minutiaId];
                Close("没打过" + data1.checkPointName + ",远征结束");
                DB.GmDB.isAutoJourney = false;
            }
        }


        private void Complete()
        {
            StartJourney();
        }

        private void Close(string tip)
        {
            // Clearing the timer keeps a scheduled Complete from starting another round after the
            // run has ended.
            UnityTick.timer.ClearTimer(tick);
            if (tip != "")
            {
                Mvc.Open(MessagePopupView.Name, tip);
            }

            Session.GetInstance().netWebScoket.RemoveCmdListener(CmdConst.S_FightResult, FightResult);
            Session.GetInstance().netWebScoket.RemoveCmdListener(CmdConst.S_ChallengeJourney, ChallengeJourney);
            Session.GetInstance().netWebScoket.isGMCmd = false;
            isExecute = false;
        }

        private int GetCurLv()
        {
            if (DB.MainDB.journeyInfo.minutiaId == 0)
            {
                return 1001;
            }
            return DB.MainDB.journeyInfo.minutiaId;
        }
    }
}
