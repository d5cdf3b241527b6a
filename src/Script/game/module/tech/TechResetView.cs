/*
 * Confirmation popup for resetting a tech. OnOpen stores the tech id to reset. An S_ShowReset
 * reply fills the list of items shown, each looked up in the Item table and drawn with its count.
 * Confirming sends the reset request for the stored id and closes the popup at once, without
 * waiting for an answer.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Common;
using game.ui.Tech;

namespace Script.game.module.tech
{
    public class TechResetView : FairyBaseView<UI_TechResetView, object, object>
    {
        public static readonly string Name = typeof(TechResetView).FullName;


        private List<ResetItemStruct> awrawList;

        /// <summary>
        /// Set only in OnOpen; ResetConfirm sends it unchanged.
        /// </summary>
        private int selectiveTechId = 0;
        private int resetTechId=0;
        public TechResetView()
        {
            awrawList = new List<ResetItemStruct>();

            resPath = "ui/Tech";
            lv = MvcConst.View_Lv_2; //窗口类型为2
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            TechBinder.BindAll();
            InitContainer(UI_TechResetView.CreateInstance());
            // The reply handler is registered once in Init, so only replies that arrive while the
            // view exists fill the list.
            onCmd(CmdConst.S_ShowReset, S_ShowReset);
            BtnOnClick();
            showBgMask(0.8f, 0, 0, 750, 1334);

        }

        private void BtnOnClick()
        {
            container.m_closeBtn.onClick.Add(Close);
            container.m_ruturnBtn.onClick.Add(Close);
            OnClick(container.m_confirmBtn.onClick, ResetConfirm);
        }

        /// <summary>
        /// The popup closes straight after the request is sent, so this view handles no reply to
        /// it.
        /// </summary>
        private void ResetConfirm(EventContext context)
        {
            SocketRequests.ResetConfirm(selectiveTechId);

            Close();
        }

        private void S_ShowReset(object data)
        {
            //重置展示
            ShowResetResponse showResetResponse = (ShowResetResponse) data;
            // Entries from an earlier S_ShowReset reply are cleared before the new ones are added.
            awrawList.Clear();
            for (int i = 0; i < showResetResponse.list.Count; i++)
            {
                var resetStruct = showResetResponse.list[i];
                awrawList.Add(resetStruct);
            }

            // The renderer is assigned before numItems, because setting numItems is what makes the
            // list draw each cell.
            container.m_itemList.itemRenderer = ItemRender;
            container.m_itemList.numItems = awrawList.Count;
        }


        public override void OnOpen(object param)
        {
            // The parameter must be a boxed int; unboxing null or any other type throws.
            selectiveTechId = (int) param;
        }

        /// <summary>
        /// Each cell shows the Item table row for the entry's id, drawn with the entry's count.
        /// </summary>
        private void ItemRender(int index, GObject item)
        {
            UI_BagItem2 iItem2 = FairyILRObject.Cast<UI_BagItem2>(item);
            var resetItemStruct = awrawList[index];
            var itemBean = TableManager.getData<ItemBean>("Item", resetItemStruct.id);
            UICommonUtils.SetPropsIcon(iItem2, itemBean, resetItemStruct.num);
        }
    }
}
