/*
 * Guide step that points the player at awakening a hero. It opens the hero view, then polls on a
 * 100 timer interval until the hero detail data is loaded. Once that data is ready, it opens the
 * guide view and picks the first hero in the chosen lineup that can awaken one step. It then
 * clicks that hero's head item, switches the detail to tab 3 and centres the hand on the confirm
 * button. The next click anywhere on the stage ends the guide.
 */
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using FairyGUI;
using game.model;
using game.ui.Hero;
using Script.core.u3d.tick;
using Script.game.constant;
using System;
using System.Collections.Generic;
using System.Timers;
using UnityEngine.UI;

namespace game
{
    public class FGuideHeroAwake : BaseFailGuideStep
    {
        HeroView heroview;

        /// <summary>
        /// Timer id from DoLoop, passed back in on the next start and cleared once the data is
        /// ready.
        /// </summary>
        int tick = -1;
        HeroUpModel heroUpModel;

        int myType = -1;

        public override void Start(GuideView guideView, int type)
        {
            OnStart(guideView, type);
        }

        public override void OnStart(GuideView guideView, int type)
        {
            GameLog.WenDebug("开始");
            OpenView(HeroView.Name);
            heroview = ViewControlUtils.GetView<HeroView>(HeroView.Name);
            myType = type;
            // DoLoop keeps calling StartFGuide until StartFGuide itself clears the timer when
            // DataComplete holds.
            tick = UnityTick.timer.DoLoop(100, StartFGuide, tick);
        }

        void StartFGuide()
        {
            GameLog.WenDebug("运行");
            if (DataComplete() == true)
            {
                UnityTick.timer.ClearTimer(tick);
                OpenView(GuideView.Name);
                guideView = ViewControlUtils.GetView<GuideView>(GuideView.Name);
                var tabList = heroview.container.m_container;
                var uplistN = DB.HeroDB.GetUpList(SortConst.HeroUpSort1);
                var uplist = GetUpHeros(myType);
                
                // The first qualifying hero wins; if none qualifies, heroUpModel keeps any earlier
                // value or stays null.
                for (int i = 0; i < uplist.Count; i++)
                {
                    var up = uplist[i];
                    if (up.GetAwakenError(1) == null)
                    {
                        heroUpModel = up;
                        break;
                    }
                }
                // The hero's position in the HeroUpSort1 list is used as the child index in the
                // head list; -1 ends the guide at once.
                var index = uplistN.IndexOf(heroUpModel);
                if (index < 0)
                {
                    FailGuideManager.GetIns.FinishFGuide();
                    return;
                }
                var start = FairyILRObject.Cast<UI_HeroHeadItem>(tabList.GetChildAt(index));
                // Calling onClick runs the head item's click handlers without a real tap.
                start.onClick.Call();

                var hero = heroview.heroContent.heroContent;
                hero.m_tab.selectedIndex = 3;
                var hand = guideView.container.m_hand;
                var btn = hero.m_heroConfirmBtn;
                // The hand is centred by adding the detail panel's offset to the button's local
                // position. For example, panel x 20, button x 100 and width 80 give 160.
                hand.x = btn.x + hero.x + btn.width / 2;
                hand.y = btn.y + hero.y + btn.height / 2;
                hand.visible = true;
                GameLog.WenDebug(" hand.x" + hand.x);
                GameLog.WenDebug(" hand.y" + hand.y);
                // Set replaces any other stage click handler, and the handler removes itself after
                // ending the guide.
                Stage.inst.onClick.Set(FinishCurrentWeakGuide);

            }
        }

        private void FinishCurrentWeakGuide(EventContext context)
        {
            FailGuideManager.GetIns.FinishFGuide();
            Stage.inst.onClick.Remove(FinishCurrentWeakGuide);
        }

        bool DataComplete()
        {
            // The detail panel counts as loaded once nextAttrs is no longer null.
            return heroview.heroContent.nextAttrs != null;
        }
    }
}
