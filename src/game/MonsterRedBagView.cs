/*
 * A red-packet popup with a one-second countdown that closes the view when it reaches zero. OnOpen
 * takes the countdown from monster-siege row 1 according to Arg.type, starts the loop timer and
 * subscribes to the S_MonsterRadBag reply. Clicking the click area sends the MonsterRadBag
 * request. The reply switches the m_type controller to page 1, restarts the countdown with the
 * close time, shows the award and disables the click area. OnClose clears the timer.
 */
using System.Security.Cryptography.X509Certificates;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.MonsterAttackCity;
using Newtonsoft.Json;
using Script;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;

namespace game
{
    //红包界面
    public class MonsterRedBagView : FairyBaseView<UI_MonsterRedBagView, object, object>
    {
        public static readonly string Name = typeof(MonsterRedBagView).FullName;

        public MonsterRedBagView()
        {
            resPath = "ui/MonsterAttackCity";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Top_Layer;
        }


        public override void Init()
        {
            MonsterAttackCityBinder.BindAll();
            InitContainer(UI_MonsterRedBagView.CreateInstance());
            showBgMask(0.8f);
            InitBtns();
        }

        void InitBtns()
        {
            OnClick(container.m_clickArea.onClick, OpenRedBag);
            OnClick(container.m_closeBtn.onClick, CloseView);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        /// <summary>
        /// Handle of the countdown loop. It starts at -1, is passed to and replaced by DoLoop in
        /// OnOpen, and is released by ClearTimer in OnClose.
        /// </summary>
        private int tick = -1;

        void OpenRedBag(EventContext context)
        {
            DotManager.PlayerDot(DotConst.open_redpacketBtn);
            // Index 1 is set only by SetRedBag, so a click after the reward is shown closes the
            // view instead of sending a second request.
            if (container.m_type.selectedIndex == 1)
            {
                this.Close();
                return;
            }

            SocketRequests.MonsterRadBag();
        }

        public override void OnOpen(object param)
        {
            info = (Arg) param;
            config = TableManager.GetMonsterSiegeData(1);
            // Type 0 uses moneytime and any other type uses moneytime2; for example, type 1 gives
            // moneytime2.
            time = info.type == 0 ? config.moneytime : config.moneytime2;
            tick = UnityTick.timer.DoLoop(1000, TimeComPlete, tick);
            onCmd(CmdConst.S_MonsterRadBag, SetRedBag);
            container.m_name.SetVar("name", info.name).FlushVars();
        }

        private void SetRedBag(object data)
        {
            MonsterRadBagResponse vo = (MonsterRadBagResponse) data;
            container.m_type.selectedIndex = 1;
            // Reassigning time switches the running loop to the post-reward close time without
            // restarting the timer.
            time = info.type == 0 ? config.closetime : config.closetime2;
            // Each item overwrites the same text and icon, so the last entry in the list is the
            // one left displayed.
            for (int i = 0; i < vo.list.Count; i++)
            {
                ItemStruct item = vo.list[i];
                ItemBean itemBean = TableManager.GetItemData(item.itemId);
                container.m_awardText.SetVar("num", item.itemAmount.ToString()).FlushVars();
                container.m_itemIcon.url = UICommonUtils.GetProperty32X32Url(itemBean.icon);
            }

            container.m_clickArea.touchable = false;
        }

        void TimeComPlete()
        {
            // With time 3, the ticks show 2, then 1, then close on the third tick; the starting
            // value itself is never written here.
            time--;
            if (time <= 0)
            {
                Close();
                return;
            }

            container.m_time.SetVar("second", time.ToString()).FlushVars();
        }


        public override void OnClose()
        {
            // Stops the loop started in OnOpen, using the handle returned by DoLoop.
            UnityTick.timer.ClearTimer(tick);
        }

        private Arg info;

        public class Arg
        {
            public int monsterId;
            public int damage;
            public int type;
            public string name;
        }


        private int time;
        private MonsterSiegeBean config;
    }
}
