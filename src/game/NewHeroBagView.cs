/*
 * Shows the player's heroes in a virtual list that is filtered by camp tab. RefreshHeroData takes
 * the hero list from DB.NewHeroDB and splits it into per-camp lists. RefreshUI picks the list for
 * the selected tab, sorts it in place and sets the item count, and HeroRender then fills each row.
 * Opening, hero database updates, rank refreshes and tab changes all lead to these methods.
 * Clicking a row opens the details view with the shown list and the clicked hero, and a message
 * listener lets the guide look up list items.
 */
using System;
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.ui.HeroBag;
using Game.Script.gameplay.Guide;
using Script.core.u3d.tick;
using Script.game.constant;

namespace game
{
    public class NewHeroBagView : FairyBaseView<UI_HeroBagView, object, object>
    {
        public static readonly string Name = typeof(NewHeroBagView).FullName;

        /// <summary>
        /// allList is replaced by the database list on every data refresh, while the five camp
        /// lists are reused and cleared. After RefreshUI, heroModels refers to one of these lists
        /// rather than a copy, so sorting it reorders that list too.
        /// </summary>
        private List<NewHeroModel> allList;
        private List<NewHeroModel> heroModels;
        private List<NewHeroModel> lightList;
        private List<NewHeroModel> darkList;
        private List<NewHeroModel> timberList;
        private List<NewHeroModel> waterList;
        private List<NewHeroModel> fireList;

        public NewHeroBagView() : base()
        {
            this.allList = new List<NewHeroModel>();
            this.heroModels = new List<NewHeroModel>();
            this.lightList = new List<NewHeroModel>();
            this.darkList = new List<NewHeroModel>();
            this.timberList = new List<NewHeroModel>();
            this.waterList = new List<NewHeroModel>();
            this.fireList = new List<NewHeroModel>();
            this.resPath = "ui/HeroBag";
            this.lv = MvcConst.View_Lv_1;
        }

        public override void Init()
        {
            HeroBagBinder.BindAll();
            this.InitContainer(UI_HeroBagView.CreateInstance());
            this.container.m_heroManualBtn.touchable = false;
            // The manual button stays untouchable until this one-shot timer callback runs after
            // GameConfig.timer.
            UnityTick.timer.DoOnce(GameConfig.timer, () =>
            {
                this.container.m_heroManualBtn.touchable = true;
            }, 0);
            this.OnMvc(NC.HeroDBUpDate, HeroDBUpdata);
            this.OnMvc(NC.MyHeroRank_Refresh, MyHeroRank_Refresh);
            // With a virtual list, rows are reused as they scroll into view, so HeroRender has to
            // reset every field it sets for the new hero.
            this.container.m_heroList.itemRenderer = HeroRender;
            this.container.m_heroList.SetVirtual();
            this.container.m_tab.onChanged.Add(OnChangedTab);
            this.container.m_heroManualBtn.onClick.Add(OnClickHeroManualBtn);
            // Lets the guide system ask for a list item by passing its argument through to
            // GuiderHelper.GetListItem.
            MessageManager.AddListenFunc("NewHeroBagViewListItem", NewHeroBagViewListItem);
        }

        private object NewHeroBagViewListItem(object arg)
        {
            return GuiderHelper.GetListItem(this.container.m_heroList, arg);
        }

        private void MyHeroRank_Refresh(object data)
        {
            this.RefreshUI();
        }

        private void OnClickHeroManualBtn(EventContext context)
        {
            Mvc.Open(NewHeroManualView.Name, null);
        }

        private void OnChangedTab(EventContext context)
        {
            this.RefreshUI();
        }

        private void HeroDBUpdata(object data)
        {
            this.RefreshHeroData();
            this.RefreshUI();
        }

        private void HeroRender(int index, GObject item)
        {
            NewHeroModel heroModel = null;
            UI_HeroBagItem tmpItem = null;
            int myRank = 0;
            // index runs from 0 to numItems minus one, and RefreshUI sets numItems to
            // heroModels.Count.
            heroModel = this.heroModels[index];
            tmpItem = FairyILRObject.Cast<UI_HeroBagItem>(item);
            tmpItem.m_heroName.text = heroModel.name;
            tmpItem.m_lv.text = heroModel.level.ToString();
            tmpItem.m_red.visible = heroModel.FosterRed;
            SpriteExtends.SetSprite(tmpItem.m_icon, "atlas_hero_fight_paint", heroModel.icon, false);
            // Reset before the rank check because the row may have shown a ranked hero before.
            tmpItem.m_isRankFirst.selectedIndex = 0;
            // A rank of -1 or above 20 keeps state 0, and rank 1 selects state 1. Ranks 2 to 20
            // select state 2 and show the number, so rank 7 shows 7.
            myRank = DB.NewHeroDB.GetHeroRank(heroModel.tid);
            if (myRank != -1)
            {
                if (myRank == 1)
                {
                    tmpItem.m_isRankFirst.selectedIndex = 1;
                }
                else if (myRank > 1 && myRank <= 20)
                {
                    tmpItem.m_isRankFirst.selectedIndex = 2;
                    tmpItem.m_numText.text = "全服" + myRank;
                }
            }

            SpriteExtends.SetSprite(tmpItem.m_lvBg, "atlas_fight", "levelbg" + heroModel.quality, false);
            UICommonUtils.SetHeroStar(tmpItem.m_starList, heroModel.quality, heroModel.star, heroModel.awakenLv);
            // The job icon name joins the camp and job ids, so camp 2 and job 3 give job_23.
            SpriteExtends.SetSprite(tmpItem.m_jobIcon, "atlas_hero_job_icon", "job_" + heroModel.campTid + heroModel.jobTid, false);

            // 品质框
            SpriteExtends.SetSprite(tmpItem.m_frame, "atlas_fight", "color" + heroModel.quality, false);
            // Stores the hero on the row so OnClickHeroItem can read it back from the event
            // sender.
            tmpItem.data = heroModel;
            tmpItem.onClick.Add(OnClickHeroItem);
        }

        private void OnClickHeroItem(EventContext context)
        {
            NewHeroModel hero = null;
            HeroViewArg arg = null;
            hero = (NewHeroModel)((GObject)context.sender).data;
            // Passes the list of the current tab, so the details view gets the same filtered and
            // sorted heroes.
            arg = new HeroViewArg(this.heroModels, hero);
            Mvc.Open(HeroDetailsView.Name, arg);
        }

        public override void OnOpen(object param)
        {
            // HeroRender reads each badge from DB.NewHeroDB.GetHeroRank, and MyHeroRank_Refresh
            // redraws the list on the rank refresh event.
            DB.NewHeroDB.GetMyHerosRank();
            this.RefreshHeroData();
            this.RefreshUI();
        }

        private void RefreshUI()
        {
            // Tab 0 shows all heroes, and tabs 1 to 5 show the camps in the order used by
            // RefreshHeroData. Any other index keeps the previous heroModels.
            if (this.container.m_tab.selectedIndex == 0)
            {
                this.heroModels = this.allList;
            }
            else if (this.container.m_tab.selectedIndex == 1)
            {
                this.heroModels = this.lightList;
            }
            else if (this.container.m_tab.selectedIndex == 2)
            {
                this.heroModels = this.darkList;
            }
            else if (this.container.m_tab.selectedIndex == 3)
            {
                this.heroModels = this.timberList;
            }
            else if (this.container.m_tab.selectedIndex == 4)
            {
                this.heroModels = this.waterList;
            }
            else if (this.container.m_tab.selectedIndex == 5)
            {
                this.heroModels = this.fireList;
            }

            // Sorts the chosen list in place, allList included. Setting numItems then has the list
            // render that many rows.
            this.heroModels.Sort(SortConst.NewHeroSort);
            this.container.m_heroList.numItems = this.heroModels.Count;
        }

        private void RefreshHeroData()
        {
            int i = 0;
            // allList is replaced, not refilled, so heroModels may still point at the old list
            // until RefreshUI runs below.
            this.allList = DB.NewHeroDB.GetHeroList();
            this.lightList.Clear();
            this.darkList.Clear();
            this.timberList.Clear();
            this.waterList.Clear();
            this.fireList.Clear();
            // A hero whose campTid matches none of the five camps appears only under the all tab.
            for (i = 0; i < allList.Count; i++)
            {
                if (this.allList[i].campTid == HeroCampConst.Light)
                {
                    this.lightList.Add(this.allList[i]);
                }
                else if (this.allList[i].campTid == HeroCampConst.Dark)
                {
                    this.darkList.Add(this.allList[i]);
                }
                else if (this.allList[i].campTid == HeroCampConst.Timber)
                {
                    this.timberList.Add(this.allList[i]);
                }
                else if (this.allList[i].campTid == HeroCampConst.Water)
                {
                    this.waterList.Add(this.allList[i]);
                }
                else if (this.allList[i].campTid == HeroCampConst.Fire)
                {
                    this.fireList.Add(this.allList[i]);
                }
            }

            // Picks the tab list again so heroModels no longer refers to the replaced allList.
            this.RefreshUI();
        }
    }
}
