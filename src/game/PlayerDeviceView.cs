/*
 * Builds the player device screen, a grid of function tiles taken from the Functionopen table,
 * each covered by a lock mask until its function is open. Init filters and sorts the table rows,
 * creates one tile per row and stores the row on the tile. OnOpen subscribes to icon-change
 * notices, which recompute the masks through IsOpenModule. A tile click checks level, open state
 * and the main-interface table in turn before opening the target view. A named listener lets the
 * guide system look up tiles while the view is alive.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.fentavan.net.socket;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.protocol;
using game.proto;
using game.tab;
using game.ui.PlayerDevice;
using System.Linq;
using Game.Script.gameplay.Guide;
using Script.game.constant;

namespace game
{
    public class PlayerDeviceView : FairyBaseView<UI_PlayerDeviceView, object, object>
    {
        public static readonly string Name = typeof(PlayerDeviceView).FullName;

        private List<FunctionopenBean> funList = new List<FunctionopenBean>();
        private List<GObject> modules = new List<GObject>();

        public PlayerDeviceView() : base()
        {
            resPath = "ui/PlayerDevice";
            lv = MvcConst.View_Lv_1;
            this.layer = MvcConst.Main_Layer;
        }
        
        public override void Init()
        {
            PlayerDeviceBinder.BindAll();
            InitContainer(UI_PlayerDeviceView.CreateInstance());
            
            List<FunctionopenBean> jsonList = TableManager.GetTable<FunctionopenBean>("Functionopen").Values.ToList();
            for (int i = 0; i < jsonList.Count; i++)
            {
                // Only rows with icon_area 4 belong on this screen; the filtered list is then
                // ordered by SortConst.CheckFunctionSort.
                if (jsonList[i].icon_area == 4)
                    funList.Add(jsonList[i]);
            }
            funList.Sort(SortConst.CheckFunctionSort);
            container.m_funList.numItems = funList.Count;
            // numItems created one child per funList entry, so child i pairs with funList[i].
            for (int i = 0; i < container.m_funList.numChildren; i++)
            {
                var item = container.m_funList.GetChildAt(i).Cast<UI_FunItem>();
                // The function id is kept in the tile's name as text and parsed back wherever the
                // tile is refreshed.
                item.name = funList[i].id.ToString();
                int moduleId = Convert.ToInt32(item.name);
                item.m_funBg.url = UICommonUtils.GetFunctionImgUrl("funBgImg_" + moduleId);
                item.m_funNameImg.url = UICommonUtils.GetFunctionImgUrl("funNameImg_" + moduleId);
                item.m_mask.visible = !IsOpenModule(moduleId);
                FunctionopenBean lockMessage = TableManager.GetFunctionopenData(moduleId);
                if (lockMessage != null)
                {
                    item.m_lockTIps.text = lockMessage.ptxt;
                }
                item.m_lockTIps.visible = item.m_mask.visible;
                // The click handler reads this bean back from data, and a null lookup makes clicks
                // on the tile do nothing.
                item.data = TableManager.GetFunctionopenData(moduleId);
                item.onClick.Set(OnClickModuleArea);
            }
            // OnClose removes this listener by the same key.
            MessageManager.AddListenFunc("PlayerDeviceViewListItem", PlayerDeviceListItem);
        }

        object PlayerDeviceListItem(object arg)
        {
            return GuiderHelper.GetListItem(container.m_funList, arg);
        }

        public override void OnOpen(object param)
        {
            modules.Clear();
            // Init sets the masks on each open (the view is rebuilt); this keeps them current
            // while it stays open.
            OnMvc(NC.MainIcon_Change, MainPageIcon);
        }
        
        void PushIcon(object data)
        {
            Mvc.Send(NC.FunctionGuide_FunCheck, null);
            MainPageIcon(null);
        }

        void MainPageIcon(object info)
        {
            GameLog.WenDebug("设置数据");
            // Recomputes only the masks and lock tips; the images, names and click data set in
            // Init stay as they are.
            for (int i = 0; i < container.m_funList.numChildren; i++)
            {
                var item = container.m_funList.GetChildAt(i).Cast<UI_FunItem>();
                int moduleId = Convert.ToInt32(item.name);
                item.m_mask.visible = !IsOpenModule(moduleId);
                item.m_lockTIps.visible = item.m_mask.visible;
            }
        }

        void OnClickModuleArea(EventContext context)
        {
            FunctionopenBean funBean = ((GObject)context.sender).data as FunctionopenBean;
            if (funBean == null)
                return;
            // Level is tested before open state, so a low-level player sees the level requirement
            // rather than ptxt.
            if (DB.MainDB.playerInfoStruct.roleLv < funBean.lv)
            {
                Mvc.Open(MessagePopupView.Name, $"等级{funBean.lv}解锁");
                return;
            }
            if (!IsOpenModule(funBean.id)){
                Mvc.Open(MessagePopupView.Name, funBean.ptxt);
                return;
            }
            var mainInterface = TableManager.GetMainInterfaceData(funBean.openView);
            if (mainInterface == null)
            {
                Mvc.Open(MessagePopupView.Name, "错误: "+funBean.openView);
                return;
            }
            
            GameLog.WenDebug("点击打开：" + mainInterface.viewName);
            WorldView.PlayerDot(funBean.id);
            // One main-interface entry is sent to NewWorldMapView instead of the viewName in its
            // table row.
            if (mainInterface.id == 26)
            {
                Mvc.Open(NewWorldMapView.Name, null);
            }else
            {
                Mvc.Open(mainInterface.viewName, null);
            }
        }

        public static bool IsOpenModule(int functionTid)
        {
            // One function id defers to MainDB.IsOpenOccupy; every other id counts as open only if
            // it appears in MainIconList, so an empty list leaves those tiles locked.
            if (functionTid == 107)
                return DB.MainDB.IsOpenOccupy();
            List<IconStruct> mainList = DB.MainDB.MainIconList;
            for (int i = 0; i < mainList.Count; i++)
            {
                if (mainList[i].id == functionTid)
                    return true;
            }
            return false;
        }

        public override void OnClose()
        {
            MessageManager.RemoveListenFunc("PlayerDeviceViewListItem");
        }
    }
}
