/*
 * Shows a journey battle. It takes the server result in `Arg`, poses the fighters, and plays the
 * fight once the start-battle intro view reports back. It lists the attacking heroes' camps and
 * jobs with their counts. It logs each hit into a report box. When the fight ends, or when the
 * player quits or retreats, it hands the outcome to the caller's callbacks. The
 * `Start_Real_Battle`, `Stop_Real_Battle` and `Finish_Real_Battle` notifications are sent only
 * when the battle is not a playback.
 */
using System;
using System.Collections.Generic;
using game.ui.JourneyBattle;
using com.fentavan;
using com.fentavan.mvc;
using game.tab;
using game.proto;
using game.fight;
using game.fairy;
using FairyGUI;
using game.ui.Common;
using game.fight.role;

namespace game
{
    public class JourneyBattleView : FairyBaseView<UI_JourneyBattleView, MainDB, MainModule>
    {
        public static readonly string Name = typeof(JourneyBattleView).FullName;

        /// <summary>
        /// Set in `Init` so the static `IsReady` and `IsFighting` checks can reach the view from
        /// outside.
        /// </summary>
        public static JourneyBattleView ins;

        public FightUIManager fightUIManager;

        private Arg arg;

        public JourneyBattleView()
        {
            isCloseDestroy = false;
            resPath = "ui/JourneyBattle";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            JourneyBattleBinder.BindAll();
            InitContainer(UI_JourneyBattleView.CreateInstance());
            ins = this;
            // The `false` passed here and the `mode`/`isPlayBack` set in `OnOpen` configure this
            // manager; it owns posing, playing, giving up and releasing the fight.
            fightUIManager = new FightUIManager(FairyILRObject.Cast<UI_BattleScene>(container.m_battleScene), false);
            container.m_campList.itemRenderer = CampItemRenderer;
            container.m_surrenderBtn.onClick.Add(OnSurrenderBtn);
            container.m_helpBtn.onClick.Add(OnClickHelpBtn);
            container.m_speed1Btn.onClick.Add(OnClickSpeed1Btn);
            container.m_speed2Btn.onClick.Add(OnClickSpeed2Btn);
        }

        /// <summary>
        /// Both speed buttons write the chosen value into the shared config and ask for it to be
        /// saved; `OnOpen` reads the same value back as the speed controller's selected index.
        /// </summary>
        private void OnClickSpeed1Btn(FairyGUI.EventContext context)
        {
            DB.MainDB.configStruct.speedUp = 1;
            Mvc.Send(NC.Save_Hang_Setting);
        }

        private void OnClickSpeed2Btn(FairyGUI.EventContext context)
        {
            DB.MainDB.configStruct.speedUp = 2;
            Mvc.Send(NC.Save_Hang_Setting);
        }

        /// <summary>
        /// Both collections are rebuilt in each `OnOpen`; the dictionary maps a camp or job id to
        /// how many attacking heroes have it, and the list holds the matching table rows in display
        /// order.
        /// </summary>
        Dictionary<int, int> campCountDic = new Dictionary<int, int>();
        List<CampBean> allCampCfg = new List<CampBean>();
        /// <summary>
        /// Called by the list for each visible row; `index` follows the sorted `allCampCfg`, whose
        /// ids are all keys in `campCountDic`.
        /// </summary>
        private void CampItemRenderer(int index, GObject item)
        {
            CampBean cfgData = allCampCfg[index];
            var view = FairyILRObject.Cast<UI_CampItem>(item);
            view.m_icon.url = UICommonUtils.GetCampIconUrl(cfgData.id);

            var count = campCountDic[cfgData.id];
            var isActiveCamp = DB.BattleArrayDB.IsActiveCamp(cfgData.id, count);
            // Shows the count against a fixed 5; the row is dimmed to half alpha when
            // `IsActiveCamp` says the camp is not active for that count.
            view.m_count.text = $"{count}/5";
            view.alpha = isActiveCamp ? 1 : 0.5f;
            view.data = cfgData;
        }
        public class Arg
        {
            // 战斗服务器返回的数据，回放也是假装战斗服务器返回数据
            public FightResultResponse battleData;
            public string title;
            // 1为胜利 0为失败
            public Action<int> battleResultCallback;
            // 英雄撤退回调
            public Action onRetreat;
            // 是否是回放
            public bool isPlayBack;
            // 战斗类型 天梯 = 0 北境商路 = 1
            public int starType;
            // 能否退出
            public bool canQuit = true;
            // 背景图路径
            public string bgPath = "";
            // 战斗模式 -1纯播放模式 0 播放与跳过都可以
            public int mode;
            // 积分
            public string score;
        }

        /// <summary>
        /// Step order matters: the fighters are posed first, then the start view opens, and `Play`
        /// only starts in its callback (`OnCompleteStartBattleTween`).
        /// </summary>
        public override void OnOpen(object param)
        {
            base.OnOpen(param);
            arg = (Arg)param;
            container.m_fightReport.m_content.text = "";
            container.m_bg.url = arg.bgPath;
            container.m_speedScale.selectedIndex = DB.MainDB.configStruct.speedUp;
            // Controller page 1 shows the score, page 0 hides it when no score string was given.
            container.m_haveScore.selectedIndex = arg.score == null ? 0 : 1;
            container.m_score.text = arg.score;
            if (arg.title != null) {
                container.m_title.text = arg.title;
            }
            fightUIManager.mode = arg.mode;
            fightUIManager.isPlayBack = arg.isPlayBack;
            fightUIManager.Pose(arg.battleData);
            if (!arg.isPlayBack)
            {
                Mvc.Send(NC.Start_Real_Battle);
            }
            Mvc.Open(BattleStartView.Name, new BattleStartView.Arg
            {
                callback = OnCompleteStartBattleTween,
                type = arg.starType,
            });
            container.m_surrenderBtn.visible = arg.canQuit;
            // A playback shows an exit label, a live battle a retreat label; `OnSurrenderBtn`
            // branches the same way.
            container.m_surrenderBtn.title = arg.isPlayBack ? "退出" : "撤退";

            campCountDic.Clear();
            allCampCfg.Clear();
            // Each hero adds one to its camp id and one to its job id. Both are looked up in the
            // camp table and counted in the same dictionary. Example: heroes with (camp 1, job 10)
            // and (camp 1, job 11) give {1:2, 10:1, 11:1}.
            for (int i = 0; i < arg.battleData.fightResult.atkList.Count; i++)
            {
                var heroData = TableManager.GetHeroData(arg.battleData.fightResult.atkList[i].configId);
                if (heroData != null)
                {
                    var campData = TableManager.GetCampData(heroData.camp);
                    // Only camps with table data enter the list; a camp with no CampBean is skipped.
                    if (!campCountDic.ContainsKey(heroData.camp) && campData != null)
                    {
                        allCampCfg.Add(campData);
                        campCountDic[heroData.camp] = 1;
                    }
                    else if (campCountDic.ContainsKey(heroData.camp))
                    {
                        campCountDic[heroData.camp] += 1;
                    }
                    var jobData = TableManager.GetCampData(heroData.job);
                    // Same rule for the job id: it is listed only when the camp table has a row
                    // for it.
                    if (!campCountDic.ContainsKey(heroData.job) && jobData != null)
                    {
                        campCountDic[heroData.job] = 1;
                        allCampCfg.Add(jobData);
                    }
                    else if (campCountDic.ContainsKey(heroData.job))
                    {
                        campCountDic[heroData.job] += 1;
                    }
                }
            }
            // Sorting must come after all counts are known, because `CampSort` reads them; setting
            // `numItems` then renders the rows.
            allCampCfg.Sort(CampSort);
            container.m_campList.numItems = allCampCfg.Count;

        }

        /// <summary>
        /// Puts higher counts first and breaks ties by lower id. With {1:2, 10:1, 11:1} the order
        /// is 1, 10, 11.
        /// </summary>
        int CampSort(CampBean x, CampBean y)
        {
            var xCount = campCountDic[x.id];
            var yCount = campCountDic[y.id];
            if (xCount > yCount)
            {
                return -1;
            }
            else if (xCount == yCount && x.id < y.id)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

        private void OnCompleteStartBattleTween()
        {
            // The first callback runs once with the result (1 = win), the second runs for each hit
            // and feeds the report.
            fightUIManager.Play((win) =>
            {
                FinishFight(win);
            }, (attackRole, defenceRole, harm, skillResult) => {
                FightReport(attackRole, defenceRole, harm, skillResult);
            });
        }

        private void OnClickHelpBtn(EventContext context)
        {

        }

        /// <summary>
        /// In a playback the fight is dropped and the view closed at once, and the caller gets 0 (a
        /// loss). A live battle asks for confirmation in the retreat popup first.
        /// </summary>
        private void OnSurrenderBtn(EventContext context)
        {
            var isPlayBack = arg.isPlayBack;
            if (isPlayBack)
            {
                fightUIManager.GiveUp();
                Close();
                arg.battleResultCallback?.Invoke(0);
                return;
            }

            Mvc.Open(BattleRetreatPopupView.Name, new Action(OnConfirmRetreat));
        }

        /// <summary>
        /// Runs only after the popup confirms; the caller's retreat hook fires before the fight is
        /// given up and the live battle is stopped.
        /// </summary>
        void OnConfirmRetreat()
        {
            arg.onRetreat?.Invoke();
            fightUIManager.GiveUp();
            Mvc.Send(NC.Stop_Real_Battle);
            Close();
        }

        private void FinishFight(int win)
        {
            Close();
            // win = 1表示获胜
            arg.battleResultCallback?.Invoke(win);

            // Closes the retreat popup in case it was still open when the fight ended on its own.
            Mvc.Close(BattleRetreatPopupView.Name);

            if (!arg.isPlayBack)
            {
                Mvc.Send(NC.Finish_Real_Battle);
            }
        }

        private void FightReport(FightRole attackRole, FightRole beAttackedRole, HarmStruct harm, SkillResultStruct skillResult)
        {
            // Clears the log once it passes 20000 characters, so the text box does not grow
            // without limit over a long fight.
            if (container.m_fightReport.m_content.text.Length > 20000)
            {
                container.m_fightReport.m_content.text = "";
            }

            container.m_fightReport.m_content.text += UICommonUtils.GetReportContent(attackRole,beAttackedRole,harm,skillResult);
            container.m_fightReport.scrollPane.ScrollBottom();
        }

        public override void OnClose()
        {
            fightUIManager.Release();
        }

        /// <summary>
        /// True only after `Init` has run and while the view is open.
        /// </summary>
        public static bool IsReady()
        {
            return ins != null && ins.isOpen;
        }

        public static bool IsFighting()
        {
            return ins != null && ins.fightUIManager!=null && ins.fightUIManager.isFighting;
        }
    }
}
