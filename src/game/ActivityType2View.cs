/*
 * Shows a sign-in calendar with a countdown. OnOpen binds the close handlers and the two server
 * command handlers, requests the sign record info and starts a one-second countdown loop.
 * GetSignRecordInfo stores the response; every row render, click and countdown step reads it, and
 * the countdown stays empty until it arrives. Each row's state comes from its record and the
 * response flags. Clicks send a sign, retroactive-sign or second-draw request, and StartSignIn
 * swaps in the updated record and re-renders. OnClose stops the loop.
 */
using Google.Protobuf.Collections;
using FairyGUI;
using game.proto;
using game.fairy;
using game.protocol;
using game.constant;
using com.fentavan.mvc;
using com.fentavan.manager;
using System;
using System.Linq;
using Script.core.u3d.tick;
using game.common;
using Script.game.constant;

namespace game
{
    public class ActivityType2View : FairyBaseView<ui.Activity.UI_ActivityType2View, Object, Object>
    {

        public static readonly string Name = typeof(ActivityType2View).FullName;

        /// <summary>
        /// Null until S_GetSignRecordInfo arrives; the list has no rows before then, so the
        /// renderer and click handler only run once it is set.
        /// </summary>
        private GetSignRecordInfoResponse response;

        /// <summary>
        /// The entry passed to OnOpen; its activityId is sent with the record request.
        /// </summary>
        private ActivityInIconStruct activityData;

        public ActivityType2View()
        {
            this.resPath = "ui/Activity";
            this.lv = MvcConst.View_Lv_2;
            // Placed on Windows_Layer, not on the host's Tip_Layer.
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            ui.Activity.ActivityBinder.BindAll();
            InitContainer(ui.Activity.UI_ActivityType2View.CreateInstance());
            this.container.m_signList.onClickItem.Add(this.OnClickItem);
            this.container.m_signList.itemRenderer = this.ItemRenderer;
            // Background mask over a 750x1334 area; OnOpen also routes a mask click to
            // OnClickCloseBtn.
            this.showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
        }

        private void OnClickItem(EventContext context)
        {
            // ItemRenderer put the SignRecordStruct in the row's data; its position in recordList
            // is the day index sent to the server.
            var listItem = FairyILRObject.Cast<ui.Activity.UI_Item2>(context.data);
            var data = (SignRecordStruct)listItem.data;
            var index = this.response.recordList.IndexOf(data);
            //0未拥有，1可签到，2可补签，3可再领一次
            switch (listItem.m_type.selectedIndex)
            {
                // State 0 (not owned) ignores clicks.
                case 0:
                    break;
                // State 1 signs today with mode 1.
                case 1:
                    GameLog.LiInfo("发送签到请求");
                    DotManager.PlayerDot(Script.game.constant.DotConst.custom_signBtn);
                    SocketRequests.StartSignIn(this.response.activityId, index, 1);
                    break;
                //补签
                case 2:
                    DotManager.PlayerDot(Script.game.constant.DotConst.custom_signBtn);
                    // A retroactive sign only prompts when retExpend is 2; with any other value
                    // the click does nothing more.
                    if (this.response.retExpend == 2)
                    {
                        Mvc.Open(PlayExpeditionTipPopupView.Name, new PlayExpeditionTipPopupView.Arg()
                        {
                            mode = PlayExpeditionTipPopupView.Mode.VIP调查卷,
                            content = $"补签需消耗{this.response.retExpendNum}个金币/钻石，是否补签",
                            confirmBtnText = "补签",
                            confirmCallback = () =>
                            {
                                // Checked when the confirm button is pressed: the retroactive
                                // condition first, then the currency counts.
                                var err = this.GetRetroactiveError();
                                if (err != null)
                                {
                                    Mvc.Open(MessagePopupView.Name, err);
                                    return;
                                }
                                // Blocks only when the counts of item tids 1 and 2 are both at or
                                // below retExpendNum. With retExpendNum 10 and counts 10 and 50,
                                // the second count exceeds 10, so the request is sent.
                                if (DB.ItemDB.GetCountByTid(1) <= this.response.retExpendNum &&
                                   DB.ItemDB.GetCountByTid(2) <= this.response.retExpendNum)
                                {
                                    Mvc.Open(MessagePopupView.Name, $"金币、钻石均不足。");
                                    return;
                                }

                                // A retroactive sign uses the same mode 1 as a normal sign; only
                                // the day index differs.
                                SocketRequests.StartSignIn(this.response.activityId, index, 1);
                                GameLog.LiInfo("发送补签请求");
                            }
                        });

                    }
                    break;
                //再领一次
                case 3:
                    {
                        DotManager.PlayerDot(Script.game.constant.DotConst.custom_signBtn);
                        // On failure the returned text is shown in a tip popup and no request is
                        // sent.
                        string err = this.GetAgainDrawError();
                        if (err != null)
                        {
                            Mvc.Open(PlayExpeditionTipPopupView.Name, new PlayExpeditionTipPopupView.Arg()
                            {
                                mode = PlayExpeditionTipPopupView.Mode.额外资产奖励,
                                content = err,
                            });
                            return;
                        }
                        // Mode 2 marks the second draw for the day at index.
                        SocketRequests.StartSignIn(this.response.activityId, index, 2);
                        GameLog.LiInfo("发送再领一次请求");
                    }
                    break;
                // States 4 and 5, which the renderer also sets, fall through without action.
                case 4:
                    break;
                default:
                    break;
            }
        }

        private string GetAgainDrawError()
        {
            return this.GetConditionError(this.response.againKey, this.response.againValue);
        }

        private string GetRetroactiveError()
        {
            return this.GetConditionError(this.response.retKey, this.response.retValue);
        }

        /// <summary>
        /// Only key 2 is checked. It fails when the player's nobilityId is below value2 and returns
        /// response.againTips as the message; any other key passes with null.
        /// </summary>
        private string GetConditionError(int key, int value2)
        {
            //2玩家vip等级
            switch (key)
            {
                case 2:
                    if (DB.MainDB.playerInfoStruct.nobilityId < value2)
                    {
                        return this.response.againTips;
                    }
                    break;
                default:
                    break;
            }

            return null;
        }

        private void ItemRenderer(Int32 index, GObject item)
        {
            //0未拥有，1可签到，2可补签，3可再领一次
            var listItem = FairyILRObject.Cast<ui.Activity.UI_Item2>(item);
            // Rows map one-to-one onto recordList; response.index is the day that can be signed
            // now.
            var data = this.response.recordList[index];
            listItem.data = data;

            // For an unsigned day with response.index 3: day 3 gets state 1, day 5 gets state 0,
            // and day 1 depends on the retroactive flags.
            if (data.haveSign == 0)
            {
                if (index == this.response.index)
                {
                    listItem.m_type.selectedIndex = 1;
                }
                else if (index > this.response.index)
                {
                    listItem.m_type.selectedIndex = 0;
                }
                else
                {
                    //有补签
                    if (this.response.retroactive == 1)
                    {
                        //下一个可以签到的天数是补签的天数，它为补签
                        if (data.retroactive == 0)
                        {
                            // An earlier unsigned day gets state 2 only while the activity allows
                            // retroactive signs and the record's own retroactive flag is 0;
                            // otherwise it gets state 4.
                            if (this.response.index != index)
                            {
                                listItem.m_type.selectedIndex = 2;
                            }
                        }
                        else
                        {
                            listItem.m_type.selectedIndex = 4;
                        }
                    }
                    else
                    {
                        // Retroactive signing off gives state 5, which the click switch only
                        // reaches through default.
                        listItem.m_type.selectedIndex = 5;
                    }
                }
            }
            else
            {
                // Signed days get state 3 only when the activity allows a second draw and this
                // record has not used it; otherwise they get state 4.
                if (this.response.againDraw == 1 && data.againDraw == 0)
                {
                    listItem.m_type.selectedIndex = 3;
                }
                else
                {
                    listItem.m_type.selectedIndex = 4;
                }
            }

            listItem.m_title.SetVar("content", data.title).FlushVars();
            // With no item table entry the reward is hidden, and the early return also skips the
            // check below.
            var xqItemBean = TableManager.GetXQItemData(data.itemId);
            if (xqItemBean == null)
            {
                listItem.m_reward.visible = false;
                return;
            }
            else
            {
                listItem.m_reward.visible = true;
            }
            this.SetAwardItem(listItem.m_reward, data.itemId, data.amount);
            // An item of type 3 whose equip pos is 7 opens an error popup while rendering; the row
            // is still drawn.
            if (xqItemBean.type == 3 && TableManager.GetXQEquipData(xqItemBean.id).pos == 7)
            {
                Mvc.Open(MessagePopupView.Name, "配置错误,配置了翅膀。");
            }
        }

        public override void OnOpen(object param)
        {
            this.activityData = (ActivityInIconStruct)param;
            // The close button and the mask share one handler that closes both this view and the
            // host.
            this.OnClick(this.container.m_closeBtn.onClick, this.OnClickCloseBtn);
            this.OnClick(this.container.m_mask.onClick, this.OnClickCloseBtn);
            // The handlers are registered before the request, so the reply has a listener when it
            // arrives.
            this.onCmd(CmdConst.S_GetSignRecordInfo, this.GetSignRecordInfo);
            //签到
            this.onCmd(CmdConst.S_StartSignIn, this.StartSignIn);
            SocketRequests.GetSignRecordInfo(activityData.activityId);
            // Runs once at once; while response is still null this clears the time text.
            this.RefreshTime();
            // The returned id is kept in tick so OnClose can clear it.
            tick = UnityTick.timer.DoLoop(1000, this.RefreshTime, tick);
        }

        //截止时间
        private void RefreshTime()
        {
            if (this.response == null)
            {
                this.container.m_time.SetVar("value", "").FlushVars();
                return;
            }
            // The divisors are millisecond counts whatever their names say, and the remaining time
            // is clamped at 0. For example, 90,061,000 ms gives day 1 and shows "1天"; 3,723,000 ms
            // shows "01:02:03".
            long total = Math.Max(0, (this.response.endTime - TimeUtils.GetCurrentTimestamp()));
            int milleSecond = 1000;
            int secondsPerMinute = milleSecond * 60;
            int secondsPerHour = secondsPerMinute * 60;
            int secondsPerDay = secondsPerHour * 24;

            long day = total / secondsPerDay;
            long hour = (total - day * secondsPerDay) / secondsPerHour;
            long minute = (total - day * secondsPerDay - hour * secondsPerHour) / secondsPerMinute;
            long second = (total - day * secondsPerDay - hour * secondsPerHour - minute * secondsPerMinute) / milleSecond;
            if (day >= 1)
            {
                this.container.m_time.SetVar("value", $"{day}天").FlushVars();
            }
            else
            {
                this.container.m_time.SetVar("value", $"{hour:00}:{minute:00}:{second:00}").FlushVars();
            }
        }

        /// <summary>
        /// -1 until the loop has been started in OnOpen.
        /// </summary>
        private int tick = -1;

        private void StartSignIn(Object data)
        {
            var response = (StartSignInResponse)data;
            GameLog.LiInfo($"签到结果: {response.record}");
            // The server sends back the index and the new record; the row is replaced in place and
            // numItems is reassigned so the list renders again.
            this.response.recordList[response.index] = response.record;
            this.container.m_signList.numItems = this.response.recordList.Count;
        }

        private void GetSignRecordInfo(Object data)
        {
            this.response = (GetSignRecordInfoResponse)data;
            // Assigning numItems runs ItemRenderer for every record.
            this.container.m_signList.numItems = this.response.recordList.Count;
            this.container.m_banner.url = this.response.bannerUrl;
            this.RefreshTime();
        }

        private void OnClickCloseBtn(EventContext context)
        {
            // Closes the host frame as well as this panel.
            Mvc.Close(ActivityMainView.Name);
            this.Close();
        }

        public override void OnClose()
        {
            UnityTick.timer.ClearTimer(tick);
        }

        /// <summary>
        /// Leaves the slot unchanged when tid has no table entry. The amount text is blank for
        /// counts below 1 and for type 3 items.
        /// </summary>
        private void SetAwardItem(GComponent btn, int tid, int count = 0)
        {
            var btnCp = FairyILRObject.Cast<ui.Activity.UI_AwardItem>(btn);
            var bean = TableManager.GetXQItemData(tid);
            if (bean == null)
            {
                return;
            }
            btnCp.m_quality.url = UICommonUtils.GetEquipFrameUrl(bean.quality);
            btnCp.m_icon.url = UICommonUtils.GetProperty84X84Url(bean.icon);
            btnCp.m_amount.text = count >= 1 && bean.type != 3 ? count.ToString() : "";
        }
    }
}
