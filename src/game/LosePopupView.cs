/*
 * Shows the defeat popup. It plays a failure sound after a delay and offers buttons to view battle
 * details or challenge again, each running a callback from `Arg`. It also lists fail-guidance
 * entries; picking one opens the screen the table points to and closes the popup.
 */
using System;
using System.Collections.Generic;
using game.fairy;
using game.ui.LosePopup;
using com.fentavan.mvc;
using game.ui.Common;
using game.tab;
using com.fentavan;
using FairyGUI;
using System.Linq;
using UnityEngine;
using Script.core.u3d.tick;

namespace game
{
    public class LosePopupView : FairyBaseView<UI_LosePopupView, object, object>
    {
        public static readonly string Name = typeof(LosePopupView).FullName;
        /// <summary>
        /// Filled once in `Init` from the guide manager for the battle-fail type, not per open, so
        /// the list length is fixed when the view is built.
        /// </summary>
        public List<int> functionIds;

        public class Arg
        {
            public bool showBattleDetailsBtn = true;
            public bool showChallengeAgainBtn = true;
            public Action battleDetailsCallback;
            public Action challengeAgainCallback;
            public Action goToStrong;
        }

        private Arg arg;

        public LosePopupView()
        {
            resPath = "ui/LosePopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            LosePopupBinder.BindAll();
            InitContainer(UI_LosePopupView.CreateInstance());
            showBgMaskCanClose(alpha: 0.8f, x: 0, y: 0, wide: 750, height: 1334);
            functionIds = FailGuideManager.GetIns.CheckFGuideIdList((int)FailGuideInterFace.BattleFialType);
            container.m_list.onClickItem.Add(OnClickItem);
            container.m_list.itemRenderer = ItemRenderer;
            container.m_list.numItems = functionIds.Count;
        }

        public override void OnOpen(object param)
        {
            arg = (Arg)param;
            OnClick(container.m_challengeAgainBtn.onClick, OnClickChallengeAgainBtn);
            OnClick(container.m_battleDetailsBtn.onClick, OnClickBattleDetailsBtn);
            container.m_challengeAgainBtn.visible = arg.showChallengeAgainBtn;
            container.m_battleDetailsBtn.visible = arg.showBattleDetailsBtn;
            // The sound is scheduled on the tick timer with a 600 delay rather than played at
            // once.
            UnityTick.timer.DoOnce(600, PlaySound);
        }

        private void PlaySound()
        {
            XSoundManager.instance.effectPlayer.Play("audio/shibai.mp3",1);
        }

        private void OnClickItem(EventContext context)
        {
            // The item's data is the guidance id that `ItemRenderer` stored on it.
            var oId = (int)((GObject)context.data).data;
            // 跳转界面
            FailedGuidanceBean openViewData = TableManager.GetFailedGuidanceData(oId);
            // Goes from the guidance row's `openView` to the main-interface row, then opens that
            // view by id before notifying the caller and closing.
            var actView = TableManager.GetMainInterfaceData(openViewData.openView);
            ViewControlUtils.OpenView(actView.id, "", null);
            arg.goToStrong?.Invoke();
            Close();
        }

        private void ItemRenderer(int index, GObject item)
        {
            var para = functionIds[index];
            var view = FairyILRObject.Cast<UI_outputWayItem>(item);
            FailedGuidanceBean cfg = TableManager.GetFailedGuidanceData(para);
            view.m_outPutWayText.text = cfg.upshow;
            view.data = para;
        }

        void OnClickBattleDetailsBtn(EventContext context)
        {
            // Leaves the popup open, unlike challenge again, which closes it after its callback.
            arg.battleDetailsCallback?.Invoke();
        }

        void OnClickChallengeAgainBtn(EventContext context)
        {
            arg.challengeAgainCallback?.Invoke();
            Close();
        }
    }

}
