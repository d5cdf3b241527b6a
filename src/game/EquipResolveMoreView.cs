/*
 * Lets the player pick which of five equipment types to break down, each with a level filter, and
 * asks the server what the breakdown would yield. Each toggle button and combo box is saved in
 * PlayerPrefs under the player id, the control name and its index, so choices persist across
 * openings. Confirm builds "type:level" strings and sends ShowBreakDown. The S_ShowBreakDown reply
 * comes back to CheckEquipResolve, which adds the awards to the same arg and opens BagResolveView.
 * The S_EquipBreakDown command closes this view.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using System.Linq;
using System.Text;
using com.fentavan.mvc;
using Script.game.constant;
using game.ui.Bag;
using game.proto;
using game.constant;
using game.fairy;
using game.protocol;
using game.tab;
using UnityEngine;
using DotManager = com.fentavan.manager.DotManager;

namespace game
{
    public class EquipResolveMoreView : FairyBaseView<UI_EquipResolveMoreView, object, object>
    {
        public static readonly string Name = typeof(EquipResolveMoreView).FullName;

        List<GButton> btns = new List<GButton>();
        /// <summary>
        /// Built in ResolveEquip and completed in CheckEquipResolve, so the reply handler relies on
        /// a prior confirm click.
        /// </summary>
        private BagResolveView.Arg arg;
        private int tick = -1;
        /// <summary>
        /// Selected "type:level" strings from the last confirm click.
        /// </summary>
        private List<string> list;

        public EquipResolveMoreView()
        {
            resPath = "ui/Bag";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            BagBinder.BindAll();
            InitContainer(UI_EquipResolveMoreView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            InitBtns();
            InitComboBox();
        }

        public override void OnOpen(object param)
        {
            // The first command carries the breakdown preview and the second the finished
            // breakdown.
            onCmd(CmdConst.S_ShowBreakDown, CheckEquipResolve);
            onCmd(CmdConst.S_EquipBreakDown, CloseView);
        }

        private void CloseView(object data)
        {
            Close();
        }

        /// <summary>
        /// Each of the five combo boxes gets one entry per level in the ASundry filter list,
        /// labelled with the level and a "below" suffix.
        /// </summary>
        private void InitComboBox()//设置强化等级
        {
            for (int i = 0; i < 5; i++)
            {
                GComboBox comboBox = container.GetChild("comboBox" + i).asComboBox;
                ASundryBean aSundryBean = TableManagerExt.GetASundryBean();
                for (int j = 0; j < aSundryBean.equip_filtrate_lv.Count; j++)
                {
                    UI_EquipLVComboBox_item item = new UI_EquipLVComboBox_item();
                    comboBox.AddChild(item);

                    comboBox.itemList.Add(aSundryBean.equip_filtrate_lv[j] + "级以下");
                }
                // The combo's own index is stored in data so SelectLv knows which PlayerPrefs key
                // to write.
                comboBox.data = i;
                comboBox.onChanged.Add(SelectLv);
                // A missing key selects the first level, and a stored value is parsed as the saved
                // index.
                string str = PlayerPrefs.GetString(DB.MainDB.playerInfoStruct.id + "comboBox" + i);
                comboBox.selectedIndex = string.IsNullOrEmpty(str) ? 0 : Int32.Parse(str);
            }
        }
        private void SelectLv(EventContext context)
        {
            int index = Convert.ToInt32(context.sender.data);
            int i = context.sender.asComboBox.selectedIndex;
            PlayerPrefs.SetString(DB.MainDB.playerInfoStruct.id + "comboBox" + index, i.ToString());
        }

        private void InitBtns()
        {
            for (int i = 0; i < 5; i++)
            {
                GButton btn = container.GetChild("equipTypeBtn" + i).asButton;
                string str = PlayerPrefs.GetString(DB.MainDB.playerInfoStruct.id + "equipTypeBtn" + i);
                // A button starts selected only when its saved value is present and not "0";
                // SelectResolve writes "1" or "0".
                btn.selected = !(string.IsNullOrEmpty(str) || str == "0");
                btn.data = i;
                btn.onClick.Add(SelectResolve);
            }
            OnClick(container.m_closeBtn.onClick, CloseView);
            OnClick(container.m_confirmResolveBtn.onClick, ResolveEquip);
        }

        private void SelectResolve(EventContext context)
        {
            int index = Convert.ToInt32(context.sender.data);
            if (context.sender.asButton.selected)
            {
                PlayerPrefs.SetString(DB.MainDB.playerInfoStruct.id + "equipTypeBtn" + index, "1");
            }
            else
            {
                PlayerPrefs.SetString(DB.MainDB.playerInfoStruct.id + "equipTypeBtn" + index, "0");
            }
        }

        private void ResolveEquip(EventContext context)
        {
            DotManager.PlayerDot(DotConst.knapsack_equipment_Confirm_recyclingBtn);
            list = new List<string>();
            for (int i = 0; i < 5; i++)
            {
                if (container.GetChild("equipTypeBtn" + i).asButton.selected)
                {
                    // Type numbers start at 1, and the level is the table value at the selected
                    // index. For example, with levels [10, 20], button 0 on and index 1 give
                    // "1:20".
                    string str = (i + 1) + ":" + SetLv(container.GetChild("comboBox" + i).asComboBox.selectedIndex);
                    list.Add(str);
                }
            }

            if (list.Count >= 1)
            {
                arg = new BagResolveView.Arg()
                {
                    itemType = 3, //装备
                    type = 2, //恢复材料
                    data = list
                };
                // Type is set to 2 above, so the second argument sent is 1.
                SocketRequests.ShowBreakDown(arg.data as List<string> != null ? (arg.data as List<string>).ToArray() : null,
                    arg.type == 1 ? 2 : 1, 0);
            }
            else
            {
                Mvc.Open(MessagePopupView.Name, "请选择回收的装备。");
            }
        }

        private void CheckEquipResolve(object data)
        {
            ShowBreakDownResponse response = (ShowBreakDownResponse)data;
            GameLog.WenDebug("response.list：" + response.list.Count);
            // An empty list shows a message and does not open the result view.
            if (response.list.Count == 0)
            {
                Mvc.Open(MessagePopupView.Name, "没有可分解的物品。");
                return;
            }
            arg.awards = response.list;
            DB.MainDB.bagResolveId = response.id;
            Mvc.Open(BagResolveView.Name, arg);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        /// <summary>
        /// Turns a combo index into the level value from the same table the entries were built
        /// from.
        /// </summary>
        private int SetLv(int index)
        {
            ASundryBean aSundryBean = TableManagerExt.GetASundryBean();
            return aSundryBean.equip_filtrate_lv[index];
        }
    }
}
