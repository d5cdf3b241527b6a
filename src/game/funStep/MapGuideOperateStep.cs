/*
 * Runs one operation step of a map guide. It opens the screen configured for this step, then lays
 * out the guide overlay from guideConfigBean with the dialogue box and skip button hidden, plus a
 * highlight window, an optional hand, a click effect and a tips text. The screen id is read from
 * guideOpenConfigBean.openView at the same position as this step's id in guideOpenConfigBean.step.
 * A missing or out-of-range position shows an error popup and stops before any layout is done.
 */
using com.fentavan.net;
using System;
using System.Collections.Generic;
using com.fentavan.utils;
using System.Net.Sockets;
using com.fentavan.mvc;
using FairyGUI;
using game.ui.Guide;
using Newtonsoft.Json;
using System.Linq;
using Script.core.u3d.tick;

namespace game.funStep
{
    public class MapGuideOperateStep : BaseMapGuideStep
    {
        int currentStep;
        GuideView guideView;
        GuideMaskView guideMaskView;
        List<int> funIdList;
        int tick = -1;
        public MapGuideOperateStep(int step)
        {
            currentStep = step;
        }

        /// <summary>
        /// Keeps the views in this class's own fields before OnStart lays them out; step is not
        /// used.
        /// </summary>
        public override void Start(int step, GuideView guideView, GuideMaskView guideMaskView)
        {
            this.guideView = guideView;
            this.guideMaskView = guideMaskView;
            OnStart(guideView, guideMaskView);
        }
        protected override void OnStart(GuideView guideView, GuideMaskView guideMaskView)
        {
            GameLog.DalrovioDebug("当前小操作：" + this.currentStep);
            GameLog.DalrovioDebug("当前触发表：" + guideOpenConfigBean.id);

            Mvc.Close(GMMenuView.Name, false);

            // openView is read in parallel with step: the position of this step's id in the step
            // list picks the screen to open. If the id is missing, index is -1 and is treated
            // as a config error, like an index past the end of openView.
            int index = guideOpenConfigBean.step.IndexOf(guideConfigBean.id);
            if (guideOpenConfigBean.openView == null || index < 0 || index >= guideOpenConfigBean.openView.Count)
            {
                // Returning here leaves the overlay exactly as the previous step left it.
                Mvc.Open(MessagePopupView.Name, "策划配置界面ID错误，检查错误ID");
                return;
            }
            int viewId = guideOpenConfigBean.openView[index];

            // An openView value of -1 opens no screen, but the overlay is still laid out.
            if (viewId != -1)
            {
                ViewControlUtils.OpenViewById(viewId, null);
            }

            guideView.container.m_isMovie.selectedIndex = 0;
            GLoader mask = guideMaskView.container.m_bg;
            GGraph window = guideMaskView.container.m_window;
            UI_guideTipsItem tipsItem = guideView.container.m_guideDialogeItem;
            GTextField content = tipsItem.m_content;
            GMovieClip hand = guideView.container.m_hand;
            GButton continueBtn = guideView.container.m_continueBtn;
            GButton skipBtn = guideView.container.m_skipBtn;
            GMovieClip clickClip = guideView.container.m_clickClip;
            GTextField tipsText = guideView.container.m_tipsText;
            GList funList = guideView.container.m_funList;

            // The hand is hidden first and then set from the config below.
            hand.visible = false;
            content.text = ("");
            // Operation steps show no dialogue text, so the box is cleared and hidden.
            tipsItem.visible = (false);
            continueBtn.visible = (guideConfigBean.btn_skip_show == 1);
            skipBtn.visible = (false);
            clickClip.visible = (guideConfigBean.click_effect == 1);
            hand.visible = (guideConfigBean.finger == 1);
            // A percentage turned into an alpha: 50 gives 0.5.
            mask.alpha = (float)guideConfigBean.mask_opacity / 100f;
            mask.SetSize(guideConfigBean.mask[0].width, guideConfigBean.mask[0].height);
            window.SetSize(guideConfigBean.boot_area[0].width, guideConfigBean.boot_area[0].height);
            window.SetXY(guideConfigBean.boot_areax, guideConfigBean.boot_areay);
            continueBtn.SetXY(guideConfigBean.btn_skip_offsetx, guideConfigBean.btn_skip_offsety);
            hand.SetXY(guideConfigBean.finger_offsetx, guideConfigBean.finger_offsety);
            hand.rotation = guideConfigBean.finger_angle * 1f;
            clickClip.SetXY(guideConfigBean.click_effectx, guideConfigBean.click_effecty);
            // conpare_click 2 shows the first comparison image and 3 the second; any other value
            // hides both.
            guideView.container.m_compare1.visible = guideConfigBean.conpare_click == 2;
            guideView.container.m_compare2.visible = guideConfigBean.conpare_click == 3;
            // The tips text is filled and placed whatever tips_type is, but it is visible only
            // when tips_type is 1.
            tipsText.visible = guideConfigBean.tips_type == 1;
            tipsText.text = guideConfigBean.tips_context;
            tipsText.SetXY(guideConfigBean.tips_x, guideConfigBean.tips_y);
            funList.visible = false;
        }
    }
}
