/*
 * Shows a confirmation dialog that compares a hero's current power with the power of a previewed
 * equipment set, and on confirm sends a request to save that set. OnOpen must receive an Arg; it
 * fills the labels and is kept for the replace handler. Sending the request does not close the
 * dialog: it closes when an EquipFitter_Update notification arrives, or on cancel.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui.EquipFitter;
using Script.core.fairy;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game.module.EquipFitter
{
    public class EquipFitterConfirmView : FairyBaseView<UI_EquipFitterConfirmView, object, object>
    {
        public static readonly string Name = typeof(EquipFitterConfirmView).FullName;

        /// <summary>
        /// Payload cast in OnOpen; amount is shown on the replace button next to the icon of item
        /// table entry 3.
        /// </summary>
        public class Arg
        {
            public int currentPower;
            public int previewPower;
            public int amount;
            public string heroUid;
            public List<string> equipUids;
        }

        /// <summary>
        /// Placeholder until OnOpen replaces it; heroUid and equipUids stay null here.
        /// </summary>
        private Arg _arg = new Arg
        {
            currentPower = 0,
            previewPower = 0,
            amount = 0,
        };

        public EquipFitterConfirmView()
        {
            resPath = "ui/EquipFitter";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            EquipFitterBinder.BindAll();
            InitContainer(UI_EquipFitterConfirmView.CreateInstance());
            container.m_replaceBtn.onClick.Add(OnReplace);
            container.m_cancelBtn.onClick.Add(OnCancel);
            //监听点击一键搭配刷新
            OnMvc(NC.EquipFitter_Update, EquipFitter_Update);
        }

        public override void OnOpen(object param)
        {
            this.showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            _arg = (Arg)param;
            container.m_currentPower.text = _arg.currentPower.ToString();
            container.m_previewPower.text = _arg.previewPower.ToString();
            container.m_replaceBtn.m_amount.text = _arg.amount.ToString();
            // Controller state 0 means both are equal, 1 means the preview is higher and 2 means
            // the current is higher; e.g. current 100 and preview 120 give diff -20, state 1 and
            // the label "20".
            int diffValue = _arg.currentPower - _arg.previewPower;
            if (diffValue == 0)
            {
                container.m_diff.selectedIndex = 0;
            }
            else if (diffValue < 0)
            {
                container.m_diff.selectedIndex = 1;
            }
            else
            {
                container.m_diff.selectedIndex = 2;
            }
            container.m_diffValue.text = Math.Abs(diffValue).ToString();

            XQItemBean XQItemBean = TableManager.GetXQItemData(3);
            if (XQItemBean != null)
            {
                container.m_replaceBtn.icon = UICommonUtils.GetProperty84X84Url(XQItemBean.icon);
            }
        }

        #region FairyView Implement
        private void OnReplace(EventContext context)
        {
            // Only sends; closing waits for the update notification registered in Init.
            SocketRequests.NewSaveEquipFitter(_arg.heroUid, _arg.equipUids);
        }

        private void OnCancel(EventContext context)
        {
            Close();
        }

        private void EquipFitter_Update(object data)
        {
            Close();
        }
        #endregion

    }
}
