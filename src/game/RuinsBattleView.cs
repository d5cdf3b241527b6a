/*
 * Runs a best-of-three series of ruins battles over the configs passed in Arg, one config per
 * fight. OnOpen requests the first fight result. Each S_FightResult reply of type 10, 11 or 12
 * opens JourneyBattleView, whose callback FinishBattle tallies the outcome, shows a tip and plays
 * a tween ending in FinishTween. FinishTween stores a report and then either ends the series or
 * advances currentIndex and shows the challenge button, whose click requests the next fight.
 * winCount, loseCount, currentIndex and reports are shared state reset on each OnOpen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using game.constant;
using game.fairy;
using game.fight.role;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Ruins;
using Newtonsoft.Json;
using Script.core.u3d.tick;
using Script.game.constant;
using com.fentavan;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;

namespace game
{
    public class RuinsBattleView : FairyBaseView<UI_RuinsBattleView, BattleArrayDB, BattleArrayModule>
    {
        public static readonly string Name = typeof(RuinsBattleView).FullName;
        /// <summary>
        /// Set by JourneyBattleView's onRetreat callback and checked in FinishTween before the win
        /// and loss counts.
        /// </summary>
        private bool isRetreat;
        /// <summary>
        /// Each finished battle increments one of winCount or loseCount, so their sum is the number
        /// of fights played; it picks the request type and the tip image.
        /// </summary>
        private int winCount;
        private int loseCount;
        /// <summary>
        /// After each undecided fight this moves up by one, so fight k uses cfgs[k].
        /// </summary>
        private int currentIndex; //当前所在层数
        /// <summary>
        /// One entry per finished fight, handed to the statistics view from the fail popup.
        /// </summary>
        List<JourneyFightStatisticsView.Report> reports = new List<JourneyFightStatisticsView.Report>();

        public RuinsBattleView()
        {
            resPath = "ui/Ruins";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }
        public override void Init()
        {
            RuinsBinder.BindAll();
            InitContainer(UI_RuinsBattleView.CreateInstance());
        }
        int tick;
        Arg arg;



        public override void OnOpen(object param)
        {
            // A param that is not an Arg throws InvalidCastException here.
            arg = (Arg)param;
            isRetreat = false;
            winCount = 0;
            loseCount = 0;
            currentIndex = 0; //当前所在层数
            reports.Clear();
            container.m_challengeBtn.visible = false;
            container.m_tipBg.SetSize(0, 0);
            OnClick(container.m_challengeBtn.onClick, OnClickChallengeBtn);
            // FightResult ignores replies whose type is outside 10 to 12.
            onCmd(CmdConst.S_FightResult, FightResult);

            // The first fight is requested with type 10 and the first config's id; later fights
            // use 11 and 12 from the challenge button.
            if (arg.type == 0) 
                SocketRequests.FightResult(arg.cfgs[currentIndex].id, 10,0);
            else
                SocketRequests.FightResult(arg.cfgs[currentIndex].id,10,0);
            
            
        }

        void OnClickChallengeBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Ancient_ruins_continue_challengeBtn);
            // The sum counts fights already played: after one fight the request uses 11, after two
            // it uses 12, and any other count sends nothing.
            if (arg.type == 0)
            {
                if (winCount + loseCount == 1) SocketRequests.FightResult(arg.cfgs[currentIndex].id, 11,0);
                else if (winCount + loseCount == 2) SocketRequests.FightResult(arg.cfgs[currentIndex].id, 12,0);
            }
            else
            {
                if (winCount + loseCount == 1) SocketRequests.FightResult(arg.cfgs[currentIndex].id, 11,0);
                else if (winCount + loseCount == 2) SocketRequests.FightResult(arg.cfgs[currentIndex].id, 12,0);
            }
        }

        void FightResult(object data)
        {
            FightResultResponse response = (FightResultResponse)data;
            // A reply that arrives while JourneyBattleView reports a fight in progress is also
            // dropped.
            if (response.fightResult.type != 10 && response.fightResult.type != 11 && response.fightResult.type != 12) return;
            if (JourneyBattleView.IsFighting()) return;
            container.m_tipBg.visible = false;
            container.m_challengeBtn.visible = false;
            AncientRuinsBean cfg = arg.cfgs[currentIndex];
            // starType = type - 8 turns 10, 11 and 12 into 2, 3 and 4. The score shows losses
            // before wins, so one loss and no wins gives "1 : 0".
            Mvc.Open(JourneyBattleView.Name, new JourneyBattleView.Arg()
            {
                battleData = response,
                battleResultCallback = FinishBattle,
                bgPath = "map/" + cfg.bg,
                canQuit = true,
                title = cfg.checkPointName,
                starType = response.fightResult.type - 8, 
                onRetreat = OnRetreat,
                score = $"{loseCount} : {winCount}"
            });
            // Index 1 while the battle runs; FinishBattle puts it back to 0.
            container.m_closeMask.selectedIndex = 1;
        }

        void OnRetreat()
        {
            isRetreat = true;
        }

        void FinishBattle(int win)
        {
            // Any value other than 1 counts as a loss.
            if (win == 1) winCount++;
            else loseCount++;
            container.m_closeMask.selectedIndex = 0;
            container.m_tipBg.visible = true;
            container.m_tipBg.SetSize(0, 0);
            // A win in the second fight loads battleTip12, and a loss in the first fight loads
            // battleTip01.
            container.m_tipBg.url = string.Format("ui://Ruins/battleTip{0}{1}", win, winCount + loseCount);
            container.m_challengeBtn.visible = false;
            // FinishTween runs when the tween completes, so the report and the next step wait for
            // the tip animation.
            container.m_tween.Play(FinishTween);
            // The sound uses a one-shot timer with a delay of 300 * 2, separate from the tween.
            if (win == 1) UnityTick.timer.DoOnce(300 * 2, PlayWinSound);
            else UnityTick.timer.DoOnce(300 * 2, PlayLoseSound);
        }

        void PlayWinSound()
        {
            XSoundManager.instance.effectPlayer.Play("audio/shengli.mp3");
        }

        void PlayLoseSound()
        {
            XSoundManager.instance.effectPlayer.Play("audio/shibai.mp3");
        }

        void FinishTween()
        {
            // This is the config of the fight just finished, because currentIndex has not advanced
            // yet.
            AncientRuinsBean cfg = arg.cfgs[currentIndex];
            NpcArmyBean npcArmyCfg = TableManager.GetNpcArmyData(cfg.armyId);
            // The report reads fight state through JourneyBattleView.ins, so that instance must
            // exist when the tween ends. An unknown army shows "???".
            reports.Add(new JourneyFightStatisticsView.Report()
            {
                armyHead = UICommonUtils.GetArmyHeroAvatarTid(cfg.armyId),
                armyName = npcArmyCfg == null ? "???" : npcArmyCfg.name,
                fightRoles = JourneyBattleView.ins.fightUIManager.allRoleData.Values.ToArray(),
                isGiveUp = JourneyBattleView.ins.fightUIManager.isFighting,
                response = JourneyBattleView.ins.fightUIManager.response,
                title = cfg.checkPointName,
                startType = currentIndex + 2
            });
            // A retreat ends the series as a loss before the counts are checked.
            if (isRetreat)
            {
                Lose();
                Close();
                return;
            }
            // At most three fights are requested, so two wins or two losses always decide the
            // series by then.
            if (loseCount >= 2)
            {
                Lose();
                Close();
            }
            else if (winCount >= 2)
            {
                // On two wins the reward request uses the first config's chapterId, whichever
                // fight ended the series.
                Mvc.Close(BattleArrayMultipleView.Name, false);
                if (arg.type == 0) SocketRequests.RuinsFightOver(arg.cfgs[0].chapterId);
                else SocketRequests.EngagementAward(arg.cfgs[0].chapterId);
                Close();
            }
            else
            {
                GameLog.LiInfo("继续挑战下一把");
                // If there is no next config, the series is lost, but this view stays open with
                // the challenge button hidden.
                var temp = currentIndex + 1;
                if (temp >= arg.cfgs.Count)
                {
                    Lose();
                    return;
                }
                currentIndex = temp;
                container.m_challengeBtn.visible = true;
            }
        }

        void Lose()
        {
            // The fail popup gets three callbacks: battle statistics, a retry and GoToStrong.
            var fightResultFailView = FightResultFailView.Open(LosePopupView.Name, new FightResultFailView.Arg() { battleDetailsCallback = OpenFightStatisticsView, challengeAgainCallback = ChallengeAgain, goToStrong = GoToStrong, });

        }

        void GoToStrong()
        {
            Mvc.Close(RuinsView.Name, false);
        }

        void OpenFightStatisticsView()
        {
            // Reports are copied into an array when the statistics view opens.
            Mvc.Open(JourneyFightStatisticsView.Name, new JourneyFightStatisticsView.Arg() { reports = reports.ToArray() });
        }

        void ChallengeAgain()
        {
            // A retry needs at least one config; otherwise an error message opens and this view
            // closes.
            if(arg.cfgs == null || arg.cfgs.Count <= 0)
            {
                Mvc.Open(MessagePopupView.Name, "配置错误");
                Close();
                return;
            }
            // A retry reopens with the same type the series began with.
            Mvc.Open(Name, new Arg() { cfgs = arg.cfgs, type = arg.type });
            // The fail popup closes only after the new series has been opened.
            FightResultFailView.Close(LosePopupView.Name);
        }

        public class Arg
        {
            public List<AncientRuinsBean> cfgs;
            public int type;
        }
    }
}
