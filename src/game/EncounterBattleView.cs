/*
 * Shows a time-limited encounter offer. OnOpen receives a PushMiniGameEventResponse, picks the
 * SmallGameVSp row whose level equals the response's role level, and fills the checkpoint title,
 * reward list and challenge button from that row. It then runs a one-second countdown toward the
 * response's end time. The challenge button opens BattleArrayMultipleView with the row id. The
 * S_EngagementAward command zeroes the stored mini-game end time and closes the view.
 * CountDownTime reads the response field, so the loop can only start after OnOpen has set it, and
 * OnClose stops the loop.
 */
using System;
using FairyGUI;
using System.Linq;
using game.common;
using game.constant;
using game.module.common;
using game.proto;
using game.tab;
using game.ui.Common;
using game.ui.encounterBattle;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using Script.core.fairy;
using Script.core.u3d.tick;
using UnityEngine;

namespace game
{
    public class EncounterBattleView : fairy.FairyBaseView<UI_EncounterBattleView, object,object>
    {
        public static readonly string Name = typeof(EncounterBattleView).FullName;

        public EncounterBattleView()
        {
            resPath = "ui/encounterBattle";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;

        }

        public override void Init()
        {
            encounterBattleBinder.BindAll();
            InitContainer(UI_EncounterBattleView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            this.container.m_closeBtn.onClick.Add(new EventCallback0(Close));
            // The renderer indexes cfg.reward, so it only works because InitEncounterBattleView
            // sets numItems to cfg.reward.Count after cfg is chosen.
            this.container.m_checkPoint.m_rewardsList.itemRenderer = RewardsRenderer;
            onCmd(CmdConst.S_EngagementAward,this.S_EngagementAward);
        }

        private void S_EngagementAward(object data)
        {
            // Clears the end time kept in MainDB before closing, once the award command arrives.
            DB.MainDB.miniGameInfo.endTime = 0;
            Close();
        }

        private void RewardsRenderer(int index, GObject item)
        {
            // Index runs from 0 to reward.Count - 1, bounded by the numItems value set from the
            // same list.
            var itemBean = this.cfg.reward[index];
            UICommonUtils.SetAwardItem(item.Cast<UI_AwardItem>(), itemBean.itemid, itemBean.num);
        }

        private PushMiniGameEventResponse response;

        private SmallGameVSpBean cfg;

        private int tickId;

        public override void OnOpen(object param)
        {
            // A missing payload closes the view before any timer is started, so OnClose has no
            // loop to clear.
            if (param == null)
            {
                Debug.Log("没有小游戏结束时间");
                Close();
                return;
            }

            response = (PushMiniGameEventResponse)param;
            var list = TableManager.GetTable<SmallGameVSpBean>("SmallGameVSp").Values.ToList();

            // Linear scan that keeps the first row whose level matches. When nothing matches, the
            // checkpoint panel is not filled, but the countdown below still runs.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].level == response.roleLv)
                {
                    this.cfg = list[i];
                    break;
                }
            }

            if (this.cfg != null)
            {
                InitEncounterBattleView();
            }
            long timestamp = TimeUtils.GetCurrentTimestamp(); //获得当前时间的毫秒
            var endTime = response.endTime;
            // An offer that has already expired shows a message and closes before the loop is
            // created.
            if (timestamp > endTime)
            {
                Mvc.Open(MessagePopupView.Name, "活动已结束。");
                Close();
                return;
            }

            // Called once directly so the text is filled at once, rather than one second later on
            // the first tick.
            CountDownTime();
            // The returned id is kept so OnClose can clear this loop.
            this.tickId = UnityTick.timer.DoLoop(1000, CountDownTime, this.tickId);
        }

        private void CountDownTime()
        {
            var endTime = response.endTime;
            // Both conditions must hold: the end time has passed and JourneyBattleView.IsReady()
            // is false. Otherwise the countdown keeps rendering, even past the end time.
            if (TimeUtils.GetCurrentTimestamp() >= endTime && !JourneyBattleView.IsReady())
            {
                container.m_countDownText.text = "已结束";
                AlertView.GetInstance().Show("当前活动已关闭", CloseView, CloseView);
                return;
            }
            
            // Hours come from TotalHours, so they can exceed 23. For example, 1 day 2 h 3 min 4 s
            // left renders as 26:03:04, each part zero-padded to two digits.
            var timeSpan = TimeUtils.GetCountdownTime(endTime);
            container.m_countDownText.text = "遭遇战撤退时间:[color=#0E8621]" + Math.Floor(timeSpan.TotalHours).ToString().PadLeft(2, '0')
                                             + ":" + Math.Floor((decimal) timeSpan.Minutes).ToString().PadLeft(2, '0')
                                             + ":" + Math.Floor((decimal) timeSpan.Seconds).ToString().PadLeft(2, '0')
                                             + "[/color]";
        }

        private void CloseView(object data)
        {
            this.Close();
            // Closing here also closes the formation view that the challenge button may have
            // opened.
            Mvc.Close(BattleArrayMultipleView.Name, false);
        }

        private void InitEncounterBattleView()
        {
            container.m_checkPoint.m_title.text = this.cfg.chapterName;
            container.m_checkPoint.m_rewardsList.numItems = this.cfg.reward.Count;
            // The row id is stored on the button and read back with Convert.ToInt32 in
            // OnClickChallengeBtn.
            container.m_checkPoint.m_challengeBtn.data = this.cfg.id;
            container.m_checkPoint.m_challengeBtn.onClick.Add(OnClickChallengeBtn);
        }

        private void OnClickChallengeBtn(EventContext context)
        {
            var id = Convert.ToInt32(((GObject) context.sender).data);
            Mvc.Open(BattleArrayMultipleView.Name, new BattleArrayMultipleView.Arg()
            {
                type = 1, chapterId = id
            });
        }

        /// <summary>
        /// 关闭界面时触发
        /// </summary>
        public override void OnClose()
        {
            // Stops the once-per-second CountDownTime loop started in OnOpen.
            UnityTick.timer.ClearTimer(tickId);
        }
    }
}
