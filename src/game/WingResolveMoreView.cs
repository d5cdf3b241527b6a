/*
 * Lets the player tick any of five wing-type buttons and asks the server which wings those types
 * would break down into. Button states are stored per player id in PlayerPrefs; Init reads them
 * when it binds the buttons once, and every click writes them. Confirming builds one "type:level"
 * string per ticked button and sends ShowBreakDown. The S_ShowBreakDown reply opens BagResolveView
 * with the returned awards in the arg built at confirm time, and S_EquipBreakDown closes this
 * view. The command handlers are registered in OnOpen, not Init.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using FairyGUI;
using com.fentavan.manager;
using com.fentavan.mvc;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.ui.Bag;
using Script.game.constant;

namespace game
{
    /// <summary>
    /// 翅膀分解更多
    /// </summary>
    public class WingResolveMoreView : FairyBaseView<game.ui.Bag.UI_WingResolveMoreView, object, object>
    {
        public static readonly string Name = typeof (WingResolveMoreView).FullName;
        
        /// <summary>
        /// Built in ResolveWing; CheckEquipResolve adds the reply's awards to it before passing it
        /// on.
        /// </summary>
        private BagResolveView.Arg arg;
        public WingResolveMoreView()
        {
            resPath = "ui/Bag";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_3;
        }

        /// <summary>
        /// 初始化，只加载一次
        /// </summary>
        public override void Init()
        {
            ui.Bag.BagBinder.BindAll();
            InitContainer(ui.Bag.UI_WingResolveMoreView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            InitBtns();
        }
        public override void OnOpen(object param)
        {
            onCmd(CmdConst.S_ShowBreakDown, CheckEquipResolve); //显示分解列表
            onCmd(CmdConst.S_EquipBreakDown, CloseView);//分解装备
        }

        private void CheckEquipResolve(object data)
        {
            var response = (ShowBreakDownResponse) data;
            GameLog.WenDebug("response.list："+response.list.Count);
            if (response.list.Count == 0)
            {
                Mvc.Open(MessagePopupView.Name,"没有可分解的物品");
                return;
            }
           
            arg.awards = response.list;
            DB.MainDB.bagResolveId = response.id;
            Mvc.Open(BagResolveView.Name, arg);
        }
        private void InitBtns()
        {
            for (int i = 0; i < 5; i++)
            {
                var btn = container.GetChild("wingTypeBtn"+i).asButton;
                // The key joins the player id, "wingTypeBtn" and the index; a missing value or "0"
                // means unticked, and any other value means ticked.
                var save = UnityEngine.PlayerPrefs.GetString(DB.MainDB.playerInfoStruct.id+"wingTypeBtn"+i);
                if (string.IsNullOrEmpty(save)||save=="0")
                {
                    btn.selected = false;
                }
                else
                {
                    btn.selected = true;
                }
                // The index kept in data lets SelectResolve rebuild the same key.
                btn.data = i;
                btn.onClick.Add(SelectResolve);
            }
            container.m_closeBtn.onClick.Add(CloseView);
            OnClick(container.m_confirmResolveBtn.onClick, ResolveWing);
        }

        private void SelectResolve(EventContext context)
        {
            var id = Convert.ToInt32(((GObject) context.sender).data);
            if (((GObject) context.sender).asButton.selected)
            {
                UnityEngine.PlayerPrefs.SetString(DB.MainDB.playerInfoStruct.id+"wingTypeBtn"+id,"1");
            }
            else
            {
                UnityEngine.PlayerPrefs.SetString(DB.MainDB.playerInfoStruct.id+"wingTypeBtn"+id,"0");
            }
        }

        int tick = -1;
        List<string> list;

        private void ResolveWing(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Backpack_wings_Confirm_recycleBtn);
            list = new List<string>();
            var equipDict = TableManager.GetTable<tab.EquipBean>("Equip");
            var ids = equipDict.Keys.ToList();
            int wingQualityLv = 0;
            // After the loop, wingQualityLv holds the equip_level of the last pos 7 entry visited,
            // or 0 if the table has none.
            for (int i = 0; i < ids.Count; i++)
            {
                var data = equipDict[ids[i]];
                if (data.pos == 7)
                    wingQualityLv = data.equip_level;
            }
            for (int i = 0; i < 5; i++)
            {
                var btn = container.GetChild("wingTypeBtn"+i).asButton;
                if (btn.selected)
                {
                    // Example: buttons 0 and 2 ticked with a level of 5 give "1:5" and "3:5",
                    // since types are counted from 1.
                    var strip = $"{i+1}:{wingQualityLv}";
                    list.Add(strip);
                }
            }

            // With nothing ticked, no request is sent and arg keeps its earlier value.
            if (list.Count >= 1)
            {
                arg = new BagResolveView.Arg()
                {
                    itemType = 4,
                    type = 2,
                    data = list,
                };
                // arg.type is 2 here, so the second argument sent is 1.
                SocketRequests.ShowBreakDown(((List<string>) arg.data).ToArray(), arg.type == 1 ? 2 : 1,
                    7);
            }
        }
        private void CloseView(object data){
            Close();
        }
    }
}
