/*
 * Shows the gold fight event's countdown and rewards and handles claiming them. OnOpen registers
 * handlers, starts a one-second timer and requests the award info. The reply is cached in
 * response, which the timer, the list renderer and both buttons read, so each of them waits on or
 * depends on that reply. The get button leads to the rank view while time remains; after the end
 * it checks bag space and sends the claim. The claim reply opens a congratulation view and closes,
 * and OnClose stops the timer.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using game.common;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.ui.Common;
using game.ui.HeroRankRacePopup;
using Script.core.u3d.tick;

namespace game {
    public class HeroRankRacePopupView : FairyBaseView<UI_HeroRankRacePopupView, object, object> {
        public static readonly string Name = typeof (HeroRankRacePopupView).FullName;
        private GetGoldFightAwardResponse response;
        /// <summary>
        /// Timer id returned by DoLoop. It is passed back in on the next open and cleared in
        /// OnClose.
        /// </summary>
        private int tick;

        public HeroRankRacePopupView() {
            resPath = "ui/HeroRankRacePopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init() {
            HeroRankRacePopupBinder.BindAll();
            InitContainer(UI_HeroRankRacePopupView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            container.m_itemList.itemRenderer = ItemRenderer;
        }

        public override void OnOpen(object param) {
            base.OnOpen(param);
            // Records in the shared main DB that this popup is open.
            DB.MainDB.isOpenHeroRankRacePopupView = true;
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_getBtn.onClick, OnClickGetBtn);
            onCmd(CmdConst.S_GetGoldFightAward, GetGoldFightAward);
            onCmd(CmdConst.S_DrawFightAward, DrawFightAward);
            // Calls RefreshTime every 1000 ms, but RefreshTime does nothing until the response
            // arrives.
            tick = UnityTick.timer.DoLoop(1000,RefreshTime,tick);
            // State 0 stays shown until the first response sets another state.
            container.m_state.selectedIndex = 0;
            SocketRequests.GetGoldFightAward();
        }

        private void GetGoldFightAward(object data) {
            response = (GetGoldFightAwardResponse)data;
            container.m_content.SetVar("firstCount",response.firstAmount.ToString())
                     .SetVar("secondCount",response.secondAmount.ToString())
                     .SetVar("thirdCount",response.thirdAmount.ToString())
                     .FlushVars();
            // An empty award list gets a default entry of 200 of item 2. It is added to the cached
            // response, so the renderer, the bag check and the congratulation list all see it.
            if (response.awardList.Count==0) {
                response.awardList.Add(new game.proto.ItemStruct{itemAmount = 200,itemId = 2});
            }
            container.m_itemList.numItems = response.awardList.Count;
            RefreshTime();
        }

        private void RefreshTime() {
            if (response==null) {
                return;
            }

            // endTime and the timestamp are in milliseconds, and the difference is clamped at 0.
            // For example, with 90061000 ms left: secondFloor is 90061, minute holds 90061 % 3600
            // = 61 seconds into the hour, hour is 25 and day is 1, shown as 1天 01 : 01 : 01.
            float second = UnityEngine.Mathf.Max(response.endTime-TimeUtils.GetCurrentTimestamp(),0);
            float secondFloor =  UnityEngine.Mathf.Floor(second * 0.001f);
            float minute = UnityEngine.Mathf.Floor(secondFloor % 3600);
            float hour = UnityEngine.Mathf.Floor(secondFloor / 3600);
            float day = UnityEngine.Mathf.Floor(hour / 24);
            if (day>0) {
                container.m_time.SetVar("value",$"{day}天 {hour%24:00} : {UnityEngine.Mathf.Floor(minute/60):00} : {secondFloor%60:00}")
                         .FlushVars();
            }
            else {
                container.m_time.SetVar("value",$"{hour%24:00} : {UnityEngine.Mathf.Floor(minute/60):00} : {secondFloor%60:00}")
                         .FlushVars();
            }

            // State 1 is shown while time remains. After the end, draw 1 selects state 2 and draw
            // 2 selects state 3; any other draw value keeps the current state.
            if (second>0) {
                container.m_state.selectedIndex = 1;
            }
            else if(response.draw==1) {
                container.m_state.selectedIndex = 2;
            }
            else if (response.draw==2) {
                container.m_state.selectedIndex = 3;
            }
        }

        private void OnClickGetBtn(EventContext context) {
            if (response==null) {
                return;
            }
            
            // Before the end, the button only leads to the rank view.
            if (response.endTime-TimeUtils.GetCurrentTimestamp()>0) {
                Mvc.Open(RankView.Name, null);
                Close();
            }
            else {
                // A full equipment bag blocks the claim before the draw state is even checked.
                if (DB.NewEquipDB.IsFullEquipBag()) {
                    Mvc.Open(FullPackagePopupView.Name, null);
                    return;
                }
                // Only draw 2 allows a claim, and only if no reward item's bag is full.
                if (response.draw==2) {
                    bool isFull = false;
                    for (int i = 0; i < response.awardList.Count; i++) {
                        if (BagHelper.IsFullByTid(response.awardList[i].itemId)) {
                            isFull = true;
                            break;
                        }
                    }

                    if (isFull) {
                        Mvc.Open(MessagePopupView.Name, "背包已满，请先清理背包");
                        return;
                    }
                    SocketRequests.DrawFightAward();
                }
            }
        }

        /// <summary>
        /// The congratulation view lists the cached response awards, not anything read from the
        /// claim reply.
        /// </summary>
        private void DrawFightAward(object data) {
            DrawFightAwardResponse dataResponse = (DrawFightAwardResponse)data;
            List<CongratulationStruct> lst = new List<CongratulationStruct>();
            for (int i = 0; i < response.awardList.Count; i++) {
                game.proto.ItemStruct item = response.awardList[i];
                lst.Add(new CongratulationStruct{itemId = item.itemId,itemAmount = item.itemAmount});
            }

            Mvc.Open(CongratulationGetIconDoubleView.Name, lst);
            container.m_getBtn.text = "活动结束";
            Close();
        }

        private void OnClickCloseBtn(EventContext context) {
            Close();
        }

        private void ItemRenderer(int index, GObject item) {
            game.proto.ItemStruct award = response.awardList[index];
            UICommonUtils.SetAwardItem(FairyILRObject.Cast<UI_AwardItem>(item), award.itemId, award.itemAmount);
        }
        
        /// <summary>
        /// Stops the one-second loop so RefreshTime no longer runs after the popup closes.
        /// </summary>
        public override void OnClose() {
            base.OnClose();
            UnityTick.timer.ClearTimer(tick);
        }
    }
}
