/*
 * Hang-up settings screen. It has four equipment recovery rows, each a checkbox plus a combo box
 * of level thresholds from the sundry config, along with a speed selector and a battle array
 * editor. Init loads the current values from DB.MainDB.configStruct into the controls. Confirm
 * sends the four levels, then requires at least one hero on the array before it sends the position
 * update. Each S_UpdatePosition response refreshes the array editor, and the close button opens
 * the view that ViewControlUtils.ReturnView gives back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using DG.Tweening;
using game.proto;
using game.tab;
using game.protocol;
using game.constant;
using game.fairy;
using game.ui.Hang;
using game.ui.Common;
using com.fentavan.net.socket;

namespace game
{
    public class HangView : FairyBaseView<UI_HangView, object, object>
    {
        public static readonly string Name = typeof(HangView).FullName;
        /// <summary>
        /// The controls read from this only in Init.
        /// </summary>
        private game.proto.ConfigStruct hangUpSettingStruct;
        BattleArraySettingManager arraySettingManager;

        public HangView()
        {
            this.resPath = "ui/Hang";
            this.lv = MvcConst.View_Lv_1;
            this.layer = MvcConst.Windows_Layer;
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        public override void Init()
        {
            HangBinder.BindAll();
            InitContainer(UI_HangView.CreateInstance());

            container.m_confirmBtn.onClick.Add(confirm);
            container.m_closeBtn.onClick.Add(close);

            this.hangUpSettingStruct = DB.MainDB.configStruct;

            arraySettingManager = new BattleArraySettingManager(FairyILRObject.Cast<UI_BattleArray>(container.m_arraySetting));
            // StartGuide is empty, so adding a hero to the array currently does nothing extra.
            arraySettingManager.onUpHeroToArray = StartGuide;


            //初始化下拉列表
            ASundryBean asundry = TableManagerExt.GetASundryBean();
            // Label i matches entry i of equip_filtrate_lv, which confirm relies on to turn a
            // selected index back into a level; for [10,20] the labels are "10级以下" and "20级以下".
            string[] filter_lv = new string[asundry.equip_filtrate_lv.Count];
            for (int i = 0; i < asundry.equip_filtrate_lv.Count; i++)
            {
                filter_lv[i] = asundry.equip_filtrate_lv[i] + "级以下";
            }

            container.m_setting0.m_comboBox.items = filter_lv;
            container.m_setting1.m_comboBox.items = filter_lv;
            container.m_setting2.m_comboBox.items = filter_lv;
            container.m_setting3.m_comboBox.items = filter_lv;

            // A stored level that is not in the list, including 0, falls back to the first item.
            container.m_setting0.m_comboBox.selectedIndex = IndexOf(asundry.equip_filtrate_lv, hangUpSettingStruct.recoveryLevel1);
            container.m_setting1.m_comboBox.selectedIndex = IndexOf(asundry.equip_filtrate_lv, hangUpSettingStruct.recoveryLevel2);
            container.m_setting2.m_comboBox.selectedIndex = IndexOf(asundry.equip_filtrate_lv, hangUpSettingStruct.recoveryLevel3);
            container.m_setting3.m_comboBox.selectedIndex = IndexOf(asundry.equip_filtrate_lv, hangUpSettingStruct.recoveryLevel4);


            // A recovery level of 0 means that row is turned off, so its checkbox starts
            // unchecked.
            container.m_setting0.m_selection.selected = hangUpSettingStruct.recoveryLevel1 != 0;
            container.m_setting1.m_selection.selected = hangUpSettingStruct.recoveryLevel2 != 0;
            container.m_setting2.m_selection.selected = hangUpSettingStruct.recoveryLevel3 != 0;
            container.m_setting3.m_selection.selected = hangUpSettingStruct.recoveryLevel4 != 0;


            // speedUp is used directly as a controller index; HangModule sets it to 1 on each
            // settings response.
            container.m_speed.selectedIndex = hangUpSettingStruct.speedUp;
        }

        int IndexOf(List<int> list, int value)
        {
            int index = list.IndexOf(value);
            // For list [10,20,30] and value 25, List.IndexOf returns -1, so this returns 0.
            if (index == -1) return 0;
            return index;
        }

        void StartGuide()
        {
        }

        void confirm()
        {
            ASundryBean asundry = TableManagerExt.GetASundryBean();
            // An unchecked row sends 0; a checked row sends the level at its selected index, for
            // example index 1 of [10,20,30] gives 20.
            int level1 = container.m_setting0.m_selection.selected ? asundry.equip_filtrate_lv[container.m_setting0.m_comboBox.selectedIndex] : 0;
            int level2 = container.m_setting1.m_selection.selected ? asundry.equip_filtrate_lv[container.m_setting1.m_comboBox.selectedIndex] : 0;
            int level3 = container.m_setting2.m_selection.selected ? asundry.equip_filtrate_lv[container.m_setting2.m_comboBox.selectedIndex] : 0;
            int level4 = container.m_setting3.m_selection.selected ? asundry.equip_filtrate_lv[container.m_setting3.m_comboBox.selectedIndex] : 0;
            // The settings are sent before the hero check below, so they go out even when saving
            // the array is refused.
            SocketRequests.HangUpSetting(level1, level2, level3, level4);

            var uids = arraySettingManager.GetUpHeroUid();
            int index = 0;
            for (int i = 0; i < uids.Length; i++)
            {
                // "0" marks an empty slot; the loop counts the occupied slots.
                if (uids[i] != "0")
                {
                    index++;
                }
            }

            if (index == 0)
            {
                Mvc.Open(MessagePopupView.Name, "最少上阵一个英雄。");
                // Returning here skips UpdatePosition, so the array is not sent with no heroes on
                // it.
                return;
            }

            var uid = arraySettingManager.GetArrayUid();
            var tid = arraySettingManager.GetArrayTid();

            SocketRequests.UpdatePosition(uid, tid, uids);

            // The success message opens right after sending, before any server reply arrives.
            Mvc.Open(MessagePopupView.Name, "布阵保存成功,下一场战斗开始生效。");

        }


        /// <summary>
        /// 界面释放
        /// </summary>
        public override void OnClose()
        {
            // The array manager is released on close.
            arraySettingManager.Release();
        }

        void close()
        {
            // Close opens the return view rather than calling Close on this view.
            Mvc.Open(ViewControlUtils.ReturnView(Name), null);
        }

        /// <summary>
        /// 打开界面
        /// </summary>
        public override void OnOpen(object param)
        {
            base.OnOpen(param);

            onCmd(CmdConst.S_UpdatePosition, UpdatePosition);

            arraySettingManager.SetType(1);
            
        }

        void UpdatePosition(System.Object data)
        {
            // The array editor reloads only after the server confirms the position update.
            arraySettingManager.RefreshData();
        }

    }
}
