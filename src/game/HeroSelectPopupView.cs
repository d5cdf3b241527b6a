/*
 * Lets the player pick up to maxSelectCount heroes from a caller-supplied list and returns the
 * choice through a callback. The selection list holds row indexes into list. OnOpen clears it and
 * preselects arg.selectedHeros. onClickItem accepts the list's new selection unless it exceeds the
 * limit, in which case it restores the previous one. The confirm button maps the stored indexes
 * back to models, calls the callback and closes. The close button only closes.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using com.fentavan.mvc;
using game.ui.HeroSelectPopup;
using game.model;

namespace game
{
    /// <summary>
    /// 石像灵觉-选择英雄弹窗
    /// </summary>
    public class HeroSelectPopupView : fairy.FairyBaseView<UI_HeroSelectPopupView, HeroDB, HeroModule>
    {
        public static readonly string Name = typeof(HeroSelectPopupView).FullName;

        public class Arg
        {
            /// <summary>
            /// Receives the chosen models when the confirm button is pressed; closing through the
            /// window's close button never calls it.
            /// </summary>
            public Callback callback;
            public int maxSelectCount;
            public HeroUpModel heroUpModel;
            public List<HeroBagModel> selectedHeros;
            public List<HeroBagModel> list;
        }
        public delegate void Callback(List<HeroBagModel> list);

        /// <summary>
        /// Row indexes of the chosen heroes, kept equal to the list's accepted selection.
        /// onClickItem replaces it with the list returned by GetSelection.
        /// </summary>
        private List<int> selection = new List<int>();
        private List<HeroBagModel> list;
        private Arg arg;

        public HeroSelectPopupView()
        {
            resPath = "ui/HeroSelectPopup";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            HeroSelectPopupBinder.BindAll();
            InitContainer(UI_HeroSelectPopupView.CreateInstance());
            showBgMask(0.8f);

            container.m_window.m_closeBtn.onClick.Add(Close);
            container.m_btn.onClick.Add(OnClickBtn);
            container.m_list.itemRenderer = ItemRenderer;
            container.m_list.onClickItem.Add(onClickItem);
            container.m_list.SetVirtual();

        }

        void OnClickBtn()
        {
            // Without an arg or a callback, the button still closes the popup, but the choice is
            // dropped.
            if (arg != null && arg.callback != null)
            {
                List<HeroBagModel> list = new List<HeroBagModel>();
                for (int i = 0; i < selection.Count; i++)
                {
                    int index = selection[i];
                    list.Add(this.list[index]);
                }
                arg.callback(list);
            }
            Close();
        }

        public override void OnOpen(object param)
        {
            arg = (Arg)param;
            list = arg.list;
            container.m_list.numItems = list.Count;
            // Clears the previous opening's indexes and the list's own selection before applying
            // arg.selectedHeros, so the two start out matching.
            selection.Clear();
            container.m_list.SelectNone();
            if (arg.selectedHeros != null)
            {
                for (int i = 0; i < arg.selectedHeros.Count; i++)
                {
                    HeroBagModel model = arg.selectedHeros[i];
                    // IndexOf locates each preselected model in the caller's list, so the
                    // preselected heroes must be entries of arg.list.
                    int index = list.IndexOf(model);
                    selection.Add(index);
                    container.m_list.AddSelection(index);
                }
            }
            // For example, two preselected heroes with a limit of 3 show "2/3".
            container.m_count.text = $"{selection.Count}/{arg.maxSelectCount}";
        }

        private void onClickItem()
        {
            List<int> list = container.m_list.GetSelection();
            // The list has already applied the click. With a limit of 3, a fourth pick yields 4
            // selected rows, so the list is reset and the stored selection re-added, which undoes
            // that click.
            if (list.Count > arg.maxSelectCount)
            {
                container.m_list.SelectNone();
                for (int i = 0; i < selection.Count; i++)
                {
                    int index = selection[i];
                    container.m_list.AddSelection(index);
                }
                Mvc.Open(MessagePopupView.Name, "选择已上限");
                return;
            }
            // An accepted click adopts the list's selection as the new stored indexes and
            // refreshes the counter.
            selection = list;
            container.m_count.text = $"{selection.Count}/{arg.maxSelectCount}";
        }

        void ItemRenderer(int index, GObject item)
        {
            UI_Item cell = item.Cast<UI_Item>();
            // Rows map straight onto the caller's list, so a row index is also the index stored in
            // selection.
            HeroBagModel model = list[index];
            
            UICommonUtils.SetHeroAvatar(cell.m_avatar, model);

            cell.m_name.text = model.cfgData.name;
            cell.m_dscText.SetVar("jobName", model.jobName).SetVar("aptitude", model.GetAptitude().ToString()).FlushVars();
            cell.m_attr1.SetVar("value", model.netData.power.ToString()).FlushVars();
            cell.m_attr2.SetVar("value", model.netData.spirit.ToString()).FlushVars();
            cell.m_attr3.SetVar("value", model.netData.physique.ToString()).FlushVars();
        }
    }
}
