/*
 * Guide step that points the player at the quick-equip button for a hero who has a stronger free
 * equipment piece. It opens the hero view and waits one 100 timer interval, then opens the guide
 * view. It finds the first such hero in the chosen lineup, clicks that hero's head item, switches
 * the detail to tab 0 and centres the hand on the quick-equip button. Unlike the awaken step, it
 * does not wait for any detail data to arrive.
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
    public class FGuideHeroEquip : BaseFailGuideStep, IFGuideStep
    {
        HeroView heroview;

        int tick = -1;
        
        HeroUpModel heroUpModel;
         
        int myType = -1;

        public override void Start(GuideView guideView,int type)
        {
            OnStart(guideView, type);
        }

        public override void OnStart(GuideView guideView, int type)
        {
            GameLog.WenDebug("开始");
            OpenView(HeroView.Name);
            heroview = ViewControlUtils.GetView<HeroView>(HeroView.Name);
            myType = type;
            // DoOnce fires StartFGuide a single time, so the hero view has only this one interval
            // to build its head list.
            tick = UnityTick.timer.DoOnce(100, StartFGuide, tick);
        }

        void StartFGuide()
        {
            GameLog.WenDebug("运行");
            UnityTick.timer.ClearTimer(tick);
            OpenView(GuideView.Name);
            guideView = ViewControlUtils.GetView<GuideView>(GuideView.Name);
            var tabList = heroview.container.m_container;
            var uplistN = DB.HeroDB.GetUpList(SortConst.HeroUpSort1);
            var uplist = GetUpHeros(myType);
            // The first hero with a stronger free piece wins; with no match heroUpModel keeps any
            // earlier value or stays null.
            for (int i = 0; i < uplist.Count; i++)
            {
                var up = uplist[i];
                if (up.HaveMorePowerFreeEquip())
                {
                    heroUpModel = up;
                    break;
                }
            }
            // A hero not found in the HeroUpSort1 list ends the guide before any click or hand
            // placement.
            var index = uplistN.IndexOf(heroUpModel);
            if (index < 0)
            {
                FailGuideManager.GetIns.FinishFGuide();
                return;
            }
            var start = FairyILRObject.Cast<UI_HeroHeadItem>(tabList.GetChildAt(index));
            start.onClick.Call();

            var hero = heroview.heroContent.heroContent;
            hero.m_tab.selectedIndex = 0;
            var hand = guideView.container.m_hand;
            var btn = hero.m_quickEquipBtn;
            // Same centring as the awaken step: the panel offset plus the button's local position
            // plus half its size.
            hand.x = btn.x + hero.x + btn.width / 2;
            hand.y = btn.y + hero.y + btn.height / 2;
            hand.visible = true;
            GameLog.WenDebug(" hand.x" + hand.x);
            GameLog.WenDebug(" hand.y" + hand.y);
            // Set replaces any other stage click handler; the next click anywhere ends the guide
            // and removes it.
            Stage.inst.onClick.Set(FinishCurrentWeakGuide);
        }

        private void FinishCurrentWeakGuide(EventContext context)
        {
            FailGuideManager.GetIns.FinishFGuide();
            Stage.inst.onClick.Remove(FinishCurrentWeakGuide);
        }
         
       
    }
}
