/*
 * Lists bag heroes that can still join the prepare list: those not upped themselves and of a kind
 * with no upped hero yet. Refresh rebuilds freeHeros from the bag, sorts it and drives the virtual
 * list and the empty state; it runs on open and again after each S_HeroUpBurst reply. Tapping a
 * row's button opens HeroInfoPopupView for that hero, whose confirm button sends the join request,
 * and updates the hero's bag red dot data.
 */
using System.Collections.Generic;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.fairy;
using game.ui.HeroPackagePopup;
using game.model;
using game.constant;
using Script.game.constant;
using UnityEngine;

namespace game
{
    public class HeroPackagePopupView : FairyBaseView<UI_HeroPackagePopupView, HeroDB, HeroModule>
    {
        public static readonly string Name = typeof(HeroPackagePopupView).FullName;
        /// <summary>
        /// Rows in display order; ItemRender reads them by index, so after Refresh they match
        /// numItems.
        /// </summary>
        public List<HeroBagModel> freeHeros = new List<HeroBagModel>();

        public HeroPackagePopupView()
        {
            resPath = "ui/HeroPackagePopup";
            this.layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            HeroPackagePopupBinder.BindAll();
            InitContainer(UI_HeroPackagePopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);

            container.m_window.m_closeBtn.onClick.Add(CloseView);

            container.m_list.itemRenderer = ItemRender;
            container.m_list.SetVirtual();
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        public override void OnOpen(object param)
        {
            onCmd(CmdConst.S_HeroUpBurst, Refresh);

            OnClick(container.m_prayBtn.onClick, OnClickPrayBtn);

            Refresh(null);
            // The tip text is set on each open; which empty-state page is shown is chosen by
            // Refresh.
            container.m_emptyTip.text = "暂无可备战英雄";
        }

        private void OnClickPrayBtn(EventContext context)
        {
            Mvc.Open(PrayView.Name, null);
            Close();
        }

        private void Refresh(object data)
        {
            freeHeros.Clear();
            var list = selfDB.GetBagList();
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                // Both checks are needed: the second excludes heroes of a kind already upped, so
                // every hero offered here gets the join label in HeroInfoPopupView and its confirm
                // sends HeroUpBurst rather than HeroReplace.
                if (!selfDB.IsUppedHero(item) && !selfDB.HaveUppedTheKindOfHero(item))
                {
                    freeHeros.Add(item);
                }
            }
            freeHeros.Sort(SortConst.HeroBagSort1);
            container.m_list.numItems = freeHeros.Count;
            // Page 0 when there is at least one row and page 1 when there are none; an empty bag
            // gives numItems 0 and page 1.
            container.m_isEmpty.selectedIndex = container.m_list.numItems > 0 ? 0 : 1;
        }

        private void ItemRender(int index, GObject item)
        {
            var ui = item.FCast<UI_Item>();

            var data = freeHeros[index];
            UICommonUtils.SetHeroAvatar(ui.m_avatar, data);
            ui.m_fightPower.text = "";
            ui.m_name.text = ColorQualityUtils.GetStrByQuality(data.GetQuality(), data.cfgData.name);
            ui.m_dscText.SetVar("jobName", data.jobName).SetVar("aptitude", data.GetAptitude().ToString()).FlushVars();
            ui.m_attr1.SetVar("value", data.netData.power.ToString()).FlushVars();
            ui.m_attr2.SetVar("value", data.netData.spirit.ToString()).FlushVars();
            ui.m_attr3.SetVar("value", data.netData.physique.ToString()).FlushVars();
            // Set rather than Add so a recycled row keeps a single handler; the hero travels on
            // the button's data.
            ui.m_funcBtn.onClick.Set(OnClickListItem);
            ui.m_funcBtn.data = data;
            ui.m_funcBtn.title = "加入备战列表";
        }

        private void OnClickListItem(EventContext context)
        {
            DotManager.PlayerDot(DotConst.join_PreparationsBtn);

            var heroBagModel = (HeroBagModel)((GObject)context.sender).data;
            Mvc.Open(HeroInfoPopupView.Name, new HeroInfoPopupView.BagHeroInfo()
            {
                heroBagModel = heroBagModel,
                type = 1,
            });

            GameLog.LiInfo("英雄红点消失");
            // Stores "1" under the hero id in PlayerPrefs, then rebuilds bag red dot data for type
            // 1 and sends WorldBag_RedPoint so dependent dots update.
            PlayerPrefs.SetString(heroBagModel.netData.id, "1");
            DB.BagDB.InitBagPointData(1);
            Mvc.Send(NC.WorldBag_RedPoint);
        }
    }
}
