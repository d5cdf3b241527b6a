/*
 * Shows a popup listing the bag heroes that can replace a given upped hero. OnOpen takes a
 * HeroUpModel and subscribes Refresh to the S_HeroReplace command. Refresh keeps only heroes that
 * are not upped themselves, whose kind is already upped, and whose config id matches the given
 * model; it then sorts them into busyHeros and sizes the virtual list from it. Each row's button
 * opens a comparison view for its hero and triggers a bag red-point update. The pray button opens
 * PrayView and closes this popup.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using com.fentavan.mvc;
using com.fentavan.manager;
using game.ui.HeroPackagePopup;
using game.model;
using game.constant;
using Script.game.constant;

namespace game
{
    /// <summary>
    /// 石像灵觉-英雄替换弹窗
    /// </summary>
    public class HeroReplacePopupView : fairy.FairyBaseView<UI_HeroPackagePopupView, HeroDB, HeroModule>
    {
        public static readonly string Name = typeof(HeroReplacePopupView).FullName;

        /// <summary>
        /// Set from the OnOpen parameter. While it is null, Refresh matches nothing and the empty
        /// tip is shown.
        /// </summary>
        private HeroUpModel heroUpModel;

        /// <summary>
        /// Rows shown by the list, read by ItemRender through the row index. It is cleared and
        /// refilled on every Refresh before numItems is set, so a row index never points past its
        /// end.
        /// </summary>
        private List<HeroBagModel> busyHeros = new List<HeroBagModel>();

        public HeroReplacePopupView()
        {
            resPath = "ui/HeroPackagePopup";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            HeroPackagePopupBinder.BindAll();
            InitContainer(UI_HeroPackagePopupView.CreateInstance());
            showBgMask(0.8f);

            container.m_window.m_closeBtn.onClick.Add(CloseView);
            container.m_list.itemRenderer = ItemRender;
            // The list is virtual, so cells are recycled while scrolling and ItemRender runs again
            // for each reused cell. That is why every field, including the button handler and
            // data, is reassigned per row.
            container.m_list.SetVirtual();
        }

        public override void OnOpen(object param)
        {
            heroUpModel = (HeroUpModel)param;

            // The server's replace response re-runs Refresh, rebuilding the rows from the bag's
            // current state.
            onCmd(CmdConst.S_HeroReplace, Refresh);

            OnClick(container.m_prayBtn.onClick, OnClickPrayBtn);

            Refresh();

            container.m_emptyTip.text = "背包中暂无可替换英雄";
            container.m_window.m_title.text = "英雄替换";
        }

        void OnClickPrayBtn(EventContext context)
        {
            Mvc.Open(PrayView.Name);
            Close();
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        private void Refresh(object data = null)
        {
            busyHeros.Clear();
            List<HeroBagModel> list = selfDB.GetBagList();
            for (int i = 0; i < list.Count; i++)
            {
                HeroBagModel model = list[i];
                if (!selfDB.IsUppedHero(model) && heroUpModel != null && selfDB.HaveUppedTheKindOfHero(model) && model.cfgData.id == heroUpModel.cfgData.id)
                {
                    busyHeros.Add(model);
                }                           
            }
            busyHeros.Sort(SortConst.HeroBagSort1);
            // Setting numItems after the sort makes the list render from the fully built, ordered
            // busyHeros.
            container.m_list.numItems = busyHeros.Count;
            // Controller page 0 shows the list and page 1 the empty tip; for example, zero
            // matching heroes selects page 1.
            container.m_isEmpty.selectedIndex = container.m_list.numItems > 0 ? 0 : 1;
        }

        void ItemRender(int index, GObject item)
        {
            UI_Item cell = item.Cast<UI_Item>();
            HeroBagModel model = busyHeros[index];

            UICommonUtils.SetHeroAvatar(cell.m_avatar, model);

            cell.m_fightPower.text = "";
            cell.m_name.text = ColorQualityUtils.GetStrByQuality(model.GetQuality(), model.cfgData.name);
            cell.m_dscText.SetVar("jobName", model.jobName).SetVar("aptitude", model.GetAptitude().ToString()).FlushVars();
            cell.m_attr1.SetVar("value", model.netData.power.ToString()).FlushVars();
            cell.m_attr2.SetVar("value", model.netData.spirit.ToString()).FlushVars();
            cell.m_attr3.SetVar("value", model.netData.physique.ToString()).FlushVars();
            // Set, rather than Add, keeps a recycled cell at a single handler. The data field
            // carries the row's model to OnClickListItem.
            cell.m_funcBtn.onClick.Set(OnClickListItem);
            cell.m_funcBtn.data = model;
            cell.m_funcBtn.title = "对比";
        }

        private void OnClickListItem(EventContext context)
        {
            DotManager.PlayerDot(DotConst.gods_contrastBtn);

            HeroBagModel model = (HeroBagModel)((GObject)context.sender).data;
            Mvc.Open(HeroComparisonView.Name, new HeroComparisonView.Arg() { heroBagModel = model, type = 1});
            // Stores "1" under this hero's network id in PlayerPrefs before the bag point data is
            // rebuilt and the red-point notice is sent, so the new flag is in place when red
            // points are recomputed.
            PlayerPrefs.SetString(model.netData.id, "1");
            DB.BagDB.InitBagPointData(1);
            Mvc.Send(NC.WorldBag_RedPoint);
        }
    }
}
