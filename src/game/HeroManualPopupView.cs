/*
 * Shows the hero manual: each hero config that has a first-get reward, filtered by quality tab,
 * with lock overlays for heroes not yet obtained and red dots for obtained heroes whose reward is
 * unclaimed. Init loads the whole hero table into array once, then OnChangeTab rebuilds allHeros
 * from it and RefreshRed sets the tab dots. Both run again when the server reports a claimed
 * reward. Clicking an obtained hero opens HeroInfoPopupView, where the reward can be claimed; any
 * other hero opens a preview.
 */
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.fairy;
using game.ui.HeroManualPopup;
using game.tab;
using game.constant;
using Script.game.constant;

namespace game
{
    public class HeroManualPopupView : FairyBaseView<UI_HeroManualPopupView, HeroDB, HeroModule>
    {
        public static readonly string Name = typeof(HeroManualPopupView).FullName;

        /// <summary>
        /// Filtered and sorted rows for the current tab; the virtual list renders from this by
        /// index, so it must be rebuilt before numItems changes.
        /// </summary>
        private List<HeroBean> allHeros = new List<HeroBean>();
        /// <summary>
        /// Snapshot of the whole Hero table taken in Init; filtering and red dots both scan it.
        /// </summary>
        private HeroBean[] array;

        public HeroManualPopupView()
        {
            resPath = "ui/HeroManualPopup";
            this.layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            HeroManualPopupBinder.BindAll();
            InitContainer(UI_HeroManualPopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);

            container.m_list.itemRenderer = ItemRender;
            container.m_list.onClickItem.Add(OnClickItem);
            container.m_list.SetVirtual();

            container.m_tab.onChanged.Add(OnChangeTab);

            container.m_window.m_closeBtn.onClick.Add(Close);
            onCmd(CmdConst.S_DrawGatherHero, DrawGatherHero);
            // array has to be filled before OnChangeTab and RefreshRed run, since both loop over
            // it.
            array = TableManager.GetTable<HeroBean>("Hero").Values.ToArray();
            OnChangeTab();
            RefreshRed();
        }

        private void DrawGatherHero(object data)
        {
            //英雄祈祷红点的提示
            Mvc.Send(NC.Pray_GetAward, true);
            //红点请求
            DB.MainDB.SetPrayRedPoint();

            // A claim changes the drawn state, so both the row red dots and the tab dots are
            // recomputed.
            OnChangeTab();
            RefreshRed();
        }

        private void OnChangeTab()
        {
            allHeros.Clear();
            for (int i = 0; i < array.Length; i++)
            {
                var item = array[i];
                // Heroes without a first-get reward never appear in any tab.
                if (item.firstGetReward == null) { continue; }
                // Tab 0 shows all heroes, tab 1 quality 5 and up, tab 2 exactly 4, tab 3 exactly
                // 3; a quality 6 hero lands in tabs 0 and 1, while a quality 2 hero appears only
                // in tab 0.
                if (container.m_tab.selectedIndex == 0 ||
                    (container.m_tab.selectedIndex == 1 && selfDB.GetHeroQuality(item.id) >= 5)
                    || (container.m_tab.selectedIndex == 2 && selfDB.GetHeroQuality(item.id) == 4)
                    || (container.m_tab.selectedIndex == 3 && selfDB.GetHeroQuality(item.id) == 3))
                {
                    allHeros.Add(item);
                }
            }
            allHeros.Sort(SortConst.HeroBeanSort1);
            // Setting numItems on the virtual list makes it render rows through ItemRender from
            // allHeros.
            container.m_list.numItems = allHeros.Count;
        }

        private void OnClickItem(EventContext context)
        {
            // Each row's data is its HeroBean, assigned in ItemRender.
            var item = (context.data as GObject).data as HeroBean;
            if (selfDB.IsGettedInManual(item.id))
            {
                Mvc.Open(HeroInfoPopupView.Name, new HeroInfoPopupView.ManualHeroInfo { heroTid = item.id });
            }
            else
            {
                Mvc.Open(HeroPreView.Name, new HeroPreView.Arg
                {
                    type = 1,
                    tid = item.id,
                });
            }
        }

        /// <summary>
        /// Clears all four tab dots, then lights the tab for each obtained hero with an unclaimed
        /// reward, using the same quality bands as OnChangeTab; tab 0 lights whenever any band
        /// does.
        /// </summary>
        private void RefreshRed()
        {
            container.m_tab0.m_red.visible = false;
            container.m_tab1.m_red.visible = false;
            container.m_tab2.m_red.visible = false;
            container.m_tab3.m_red.visible = false;
            for (int i = 0; i < array.Length; i++)
            {
                var item = array[i];
                bool isdrew = selfDB.IsDrewInManual(item.id);
                var isgetted = selfDB.IsGettedInManual(item.id);
                if (item.firstGetReward == null || isdrew) continue;
                if (isgetted)
                {
                    var quality = selfDB.GetHeroQuality(item.id);
                    if (quality >= 5)
                    {
                        container.m_tab1.m_red.visible = true;
                        container.m_tab0.m_red.visible = true;
                    }
                    if (quality == 4)
                    {
                        container.m_tab2.m_red.visible = true;
                        container.m_tab0.m_red.visible = true;
                    }
                    if (quality == 3)
                    {
                        container.m_tab3.m_red.visible = true;
                        container.m_tab0.m_red.visible = true;
                    }
                }
            }
        }

        private void ItemRender(int index, GObject item)
        {
            var ui = item.FCast<UI_Item>();

            var data = allHeros[index];
            var isgetted = selfDB.IsGettedInManual(data.id);

            ui.data = data;
            ui.m_lock.visible = !isgetted;
            ui.m_lockBg.visible = !isgetted;
            ui.m_mask.visible = !isgetted;
            // Same rule as RefreshRed: the hero is obtained and its reward not yet drawn.
            ui.m_red.visible = isgetted && !selfDB.IsDrewInManual(data.id);
            // hero_class 1 shows the rare tag.
            ui.m_rareTab.visible = data.hero_class == 1;

            UICommonUtils.SetHeroAvatar(ui.m_headIron, data.id);
        }
    }
}
