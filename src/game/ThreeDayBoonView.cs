/*
 * Shows a popup of three daily login rewards. OnOpen clears the auto-open flag, fills the three
 * reward items from the TDTasks table, copies the shared login award data and draws the buttons. A
 * button click checks the index and draw status locally before sending a draw request. The
 * server's reply updates the shared data, redraws the buttons and refreshes the main icon's red
 * point.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.ThreeDayBoon;
using Script.game.db;
using System.Collections.Generic;
using System.Linq;

namespace game
{
    public class ThreeDayBoonView : FairyBaseView<UI_ThreeDayBoonView, object, object>
    {
        public static readonly string Name = typeof(ThreeDayBoonView).FullName;

        /// <summary>
        /// Refers to ActivityDB's login award data once OnOpen or a reply has set it; it is null
        /// before then.
        /// </summary>
        public PushLoginAwardStatusResponse netData;

        public ThreeDayBoonView() : base()
        {
            this.resPath = "ui/ThreeDayBoon";
            this.layer = MvcConst.Main_Top_Layer;
            this.lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            ThreeDayBoonBinder.BindAll();
            this.InitContainer(UI_ThreeDayBoonView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_closeBtn.onClick.Add(Close);
            container.m_btn0.onClick.Add(GetReward0);
            container.m_btn1.onClick.Add(GetReward1);
            container.m_btn2.onClick.Add(GetReward2);
            // Handles the server's reply to any of the three draw requests.
            this.onCmd(CmdConst.S_DrawLoginAward, S_DrawLoginAward);

        }

        /// <summary>
        /// The server's reply is applied to the shared ActivityDB data: the day is marked drawn and
        /// the index moves up to that day if it is later, and then the buttons are redrawn.
        /// </summary>
        private void S_DrawLoginAward(object data)
        {
            DrawLoginAwardResponse response = (DrawLoginAwardResponse)data;
            if (response.index > DB.ActivityDB.loginAwardNetData.index)
            {
                DB.ActivityDB.loginAwardNetData.index = response.index;
            }
            DB.ActivityDB.loginAwardNetData.drawStatus[response.index] = 1;
            this.netData = DB.ActivityDB.loginAwardNetData;
            this.InitGetState();
            Mvc.Send(NC.MainIcon_RedPoint_Change, null);
        }

        private void GetReward2(EventContext context)
        {
            // Clicks before netData is set do nothing.
            if (netData == null) { return; }
            // Index is the latest day reached, so day 2 needs an index of at least 2. Example:
            // index 1 shows the too-early popup and sends no request.
            if (netData.index < 2)
            {
                Mvc.Open(MessagePopupView.Name, "奖励领取时间未到");
                return;
            }
            if (netData.index == 2 && netData.drawStatus[2] == 1)
            {
                Mvc.Open(MessagePopupView.Name, "奖励已领取过了");
                return;
            }
            SocketRequests.DrawLoginAward(2);
        }

        private void GetReward1(EventContext context)
        {
            if (netData == null) { return; }
            if (netData.index < 1)
            {
                Mvc.Open(MessagePopupView.Name, "奖励领取时间未到");
                return;
            }
            if (netData.index >= 1 && netData.drawStatus[1] == 1)
            {
                Mvc.Open(MessagePopupView.Name, "奖励已领取过了");
                return;
            }
            SocketRequests.DrawLoginAward(1);
        }

        private void GetReward0(EventContext context)
        {
            if (netData == null) { return; }

            if (netData.index < 0)
            {
                Mvc.Open(MessagePopupView.Name, "奖励领取时间未到");
                return;
            }
            if (netData.index >= 0&&netData.drawStatus[0]==1)
            {
                Mvc.Open(MessagePopupView.Name, "奖励已领取过了");
                return;
            }
            SocketRequests.DrawLoginAward(0);
        }

        public override void OnOpen(object param)
        {
            DB.ActivityDB.isOpenThreeDayView = false;
            // The rows are taken in the order of the table's Values.
            List<TDTasksBean> dataList = TableManager.GetTable<TDTasksBean>("TDTasks").Values.ToList();
            // Without exactly three rows, OnOpen returns before netData is set, so the buttons are
            // never drawn and clicks do nothing.
            if (dataList == null || dataList.Count != 3)
            {
                return;
            }
            UICommonUtils.SetAwardItem(container.m_item0, dataList[0].reward[0].itumid, dataList[0].reward[0].num);
            UICommonUtils.SetAwardItem(container.m_item1, dataList[1].reward[0].itumid, dataList[1].reward[0].num);
            UICommonUtils.SetAwardItem(container.m_item2, dataList[2].reward[0].itumid, dataList[2].reward[0].num);
            this.netData = DB.ActivityDB.loginAwardNetData;
            InitGetState();
        }
        private void InitGetState()
        {
            if (netData != null)
            {
                // Buttons are looked up as btn0, btn1 and so on, one per drawStatus entry.
                for (int i = 0; i < netData.drawStatus.Length; i++)
                {
                    // Days up to the index show claim or claimed and are greyed once drawn; later
                    // days show the too-early text. Example: index 1 and status [1, 0, 0] give
                    // btn0 greyed and claimed, btn1 claimable, and btn2 too early.
                    if (i <= netData.index)
                    {
                        container.GetChild("btn" + i).asButton.title = netData.drawStatus[i] == 0 ? "领取" : "已领取";
                        container.GetChild("btn" + i).asButton.grayed = netData.drawStatus[i] == 1;
                    }
                    else
                    {
                        container.GetChild("btn" + i).asButton.title = "时间未到";
                    }
                }
            }
        }
    }
}
