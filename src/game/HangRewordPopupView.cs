/*
 * Runs the idle-reward popup, opened with a ShowRewardOnlineResponse that carries the reward list,
 * the hang-up start time and four saved recovery levels. OnOpen wires the buttons and two server
 * command handlers, fills four filter rows from the sundry table, and reads the player's nobility
 * row for the equipment cap, the VIP state and the claim cost. It then sizes the list so
 * ItemRenderer draws each reward, and starts a one-second loop that redraws the elapsed time.
 * Claim buttons go through GetReward, which checks for rewards and bag space before it sends the
 * request. The response field is shared by all of these, and OnClose stops the timer.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.common;
using game.constant;
using game.fairy;
using game.proto;
using game.tab;
using game.ui.Common;
using game.ui.HangRewordPopup;
using Script.core.u3d.tick;
using Script.game.constant;
using System;
using System.Collections.Generic;

namespace game
{
    public class HangRewordPopupView : FairyBaseView<UI_HangRewordPopupView, object, object>
    {
        public static readonly string Name = typeof(HangRewordPopupView).FullName;

        /// <summary>
        /// Set in OnOpen from the open parameter. The renderer, the timer and the claim checks all
        /// read it, so it must be set before the list is sized or the timer starts.
        /// </summary>
        private ShowRewardOnlineResponse response;
        /// <summary>
        /// Timer id returned by DoLoop; OnClose passes it to ClearTimer to stop the per-second
        /// refresh.
        /// </summary>
        private int tick;

        public HangRewordPopupView()
        {
            resPath = "ui/HangRewordPopup";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            HangRewordPopupBinder.BindAll();
            InitContainer(UI_HangRewordPopupView.CreateInstance());
            // Dims the screen behind the popup at 0.8 over a 750x1334 area.
            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_list.itemRenderer = ItemRenderer;
        }

        public override void OnOpen(object param)
        {
            response = (ShowRewardOnlineResponse)param;
            OnClick(container.m_saveSettingBtn.onClick, OnClickSaveSettingBtn);
            OnClick(container.m_getBtn.onClick, GetOneTime);
            OnClick(container.m_doubleGetBtn.onClick, GetDoubleTime);
            OnClick(container.m_tripleGetBtn.onClick, GetFiveTime);
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_dropHelpBtn.onClick, OnClickDropHelpBtn);
            OnClick(container.m_hangHelpBtn.onClick, OnClickHangHelpBtn);
            onCmd(CmdConst.S_HangUpRewardOnline, HangUpRewardOnline);
            onCmd(CmdConst.S_HangUpSetting, HangUpSetting);
            // Selects the second controller state when the pay flag is on and the first when it is
            // off.
            container.m_isOpenAD.selectedIndex = DB.PayDB.isOpenPay ? 1 : 0;
            var equipFiltrateLv = TableManagerExt.GetASundryBean();
            // Each combo entry is a level from equip_filtrate_lv with a "level and below" suffix,
            // so entry i matches list index i; OnClickSaveSettingBtn relies on that when it maps a
            // selection back to a level.
            string[] items = new string[equipFiltrateLv.equip_filtrate_lv.Count];
            for (int i = 0; i < equipFiltrateLv.equip_filtrate_lv.Count; i++)
            {
                items[i] = equipFiltrateLv.equip_filtrate_lv[i] + "级以下";
            }
            container.m_setting0.m_comboBox.items = items;
            container.m_setting1.m_comboBox.items = items;
            container.m_setting2.m_comboBox.items = items;
            container.m_setting3.m_comboBox.items = items;
            container.m_setting0.m_comboBox.selectedIndex = IndexOf(equipFiltrateLv.equip_filtrate_lv, response.recoveryLevel1);
            container.m_setting1.m_comboBox.selectedIndex = IndexOf(equipFiltrateLv.equip_filtrate_lv, response.recoveryLevel2);
            container.m_setting2.m_comboBox.selectedIndex = IndexOf(equipFiltrateLv.equip_filtrate_lv, response.recoveryLevel3);
            container.m_setting3.m_comboBox.selectedIndex = IndexOf(equipFiltrateLv.equip_filtrate_lv, response.recoveryLevel4);
            container.m_setting0.m_selection.selected = response.recoveryLevel1 != 0;
            container.m_setting1.m_selection.selected = response.recoveryLevel2 != 0;
            container.m_setting2.m_selection.selected = response.recoveryLevel3 != 0;
            container.m_setting3.m_selection.selected = response.recoveryLevel4 != 0;
            var nobilityBean = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
            // Shows the current item count against the nobility row's autoequip value as the
            // maximum.
            container.m_equipCount.SetVar("value", response.itemsNum.ToString()).SetVar("maxValue", nobilityBean.autoequip.ToString()).FlushVars();
            // moneyrev[0].num1 equal to 1 switches the big-VIP state; moneyrev[1] holds the item
            // id (num1) and amount (num2) charged by the paid claim.
            container.m_isBigVip.selectedIndex = nobilityBean.moneyrev[0].num1 == 1 ? 1 : 0;
            container.m_bigVipTip.SetVar("content", nobilityBean.nobility_name).FlushVars();
            var xqItemBean = TableManager.GetXQItemData(nobilityBean.moneyrev[1].num1);
            // The cost line is shown only when an amount above zero is set, and it pairs the cost
            // item's icon with that amount.
            container.m_costGetTip.text = nobilityBean.moneyrev[1].num2 > 0
                ? $"消耗：[img]{UICommonUtils.GetCommonUrl(xqItemBean.icon)}[/img]{nobilityBean.moneyrev[1].num2}"
                : "";
            int numItems = response.items.Count;
            container.m_list.numItems = numItems;
            // The close button is shown only when there are no rewards; otherwise the popup closes
            // through a claim.
            container.m_closeBtn.visible = numItems <= 0;
            // Draws once at once, so the label is filled before the first one-second tick.
            RefreshTime();
            tick = UnityTick.timer.DoLoop(1000, RefreshTime, tick);
        }

        private void RefreshTime()
        {
            // Blanks the label when player info is missing or no hang-up start time was sent.
            if (DB.MainDB.playerInfoStruct == null || response.hangUpTime == 0)
            {
                container.m_time.text = "";
                return;
            }
            var nobilityBean = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
            int remainTime = 0;
            if (nobilityBean != null)
            {
                // The cap is offlinerev[0].num2 hours in milliseconds. For example, 8 gives
                // 28,800,000 ms; it stays 0 without a nobility row, so the time shows 00:00:00.
                remainTime = nobilityBean.offlinerev[0].num2 * 3600000;
            }
            // Elapsed time since hangUpTime, clamped between 0 and the cap. For example, 3,725,000
            // ms elapsed under an 8-hour cap stays 3,725,000.
            long remainTimeMillis = Math.Max(0, Math.Min(remainTime, TimeUtils.GetCurrentTimestamp() - response.hangUpTime));

            long second = 1000;
            long minute = second * 60;
            long hour = minute * 60;
            long day = hour * 24;

            long days = remainTimeMillis / day;
            long hours = (remainTimeMillis - days * day) / hour;
            long minutes = (remainTimeMillis - days * day - hours * hour) / minute;
            long seconds = (remainTimeMillis - days * day - hours * hour - minutes * minute) / second;

            // Formats two-digit hours, minutes and seconds. Tracing 3,725,000 ms gives 1 hour, 2
            // minutes and 5 seconds, shown as "01:02:05".
            container.m_time.SetVar("value", $"{hours:00}:{minutes:00}:{seconds:00}").FlushVars();
        }

        private void ItemRenderer(int index, GObject item)
        {
            var com = FairyILRObject.Cast<UI_AwardItem>(item);
            var itemStruct = response.items[index];
            var itemBean = TableManager.GetXQItemData(itemStruct.itemId);
            // An item with no table entry returns early, and the cell is not touched.
            if (itemBean == null)
            {
                return;
            }
            int lv = 0;
            var quality = itemBean.quality;
            // Type 3 is treated as equipment: the level comes from the equipment table, and the
            // quality comes from the reward entry instead of the item table.
            if (itemBean.type == 3)
            {
                var equipBean = TableManager.GetXQEquipData(itemStruct.itemId);
                if (equipBean == null)
                {
                    return;
                }
                lv = equipBean.equip_level;
                quality = itemStruct.quality;
            }
            com.m_type.selectedIndex = 0;
            var bag = FairyILRObject.Cast<UI_BagItem2>(com.m_item);
            bag.m_itemFrame.url = UICommonUtils.GetItemFrameUrl(quality);
            bag.m_itemImg.url = UICommonUtils.GetItemIconUrl(itemStruct.itemId);
            // The count badge appears only for non-equipment with an amount of at least 1.
            bag.m_mask.visible = itemStruct.itemAmount >= 1 && itemBean.type != 3;
            bag.m_itemNum.text = itemStruct.itemAmount >= 1 && itemBean.type != 3 ? itemStruct.itemAmount.ToString() : "";
            bag.m_suit.url = UICommonUtils.GetEquipSuitUrl(itemStruct.suit);
            bag.m_lv.text = lv == 0 ? "" : lv.ToString();
        }

        private void OnClickSaveSettingBtn(EventContext context)
        {
            com.fentavan.manager.DotManager.PlayerDot(DotConst.Hang_box_ActivityBtn);

            var equipFiltrateLv = TableManagerExt.GetASundryBean();
            // Each checked row sends the level at its combo index, and an unchecked row sends 0.
            // For example, with levels [50,60,70] and index 1 checked, the row sends 60.
            int level1 = container.m_setting0.m_selection.selected ?
                equipFiltrateLv.equip_filtrate_lv[container.m_setting0.m_comboBox.selectedIndex] : 0;
            int level2 = container.m_setting1.m_selection.selected ?
                equipFiltrateLv.equip_filtrate_lv[container.m_setting1.m_comboBox.selectedIndex] : 0;
            int level3 = container.m_setting2.m_selection.selected ?
                equipFiltrateLv.equip_filtrate_lv[container.m_setting2.m_comboBox.selectedIndex] : 0;
            int level4 = container.m_setting3.m_selection.selected ?
                equipFiltrateLv.equip_filtrate_lv[container.m_setting3.m_comboBox.selectedIndex] : 0;
            game.protocol.SocketRequests.HangUpSetting(level1, level2, level3, level4);
        }

        private int IndexOf(List<int> list, int value)
        {
            // Gives the list position of value, or 0 when the value is not in the list, so the
            // combo always gets an index that exists.
            int index = list.IndexOf(value);
            if (index == -1)
            {
                return 0;
            }
            return index;
        }

        private void OnClickHangHelpBtn(EventContext context)
        {
            Mvc.Open(HangRewordPopupHelp2View.Name);
        }

        private void OnClickDropHelpBtn(EventContext context)
        {
            Mvc.Open(HangRewordPopupHelp1View.Name);
        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }

        private void HangUpSetting(object data)
        {
            // Reply to the save request; shows a "saved successfully" message.
            Mvc.Open(MessagePopupView.Name, "保存成功");
        }

        private void HangUpRewardOnline(object data)
        {
            // Closes on the server's claim reply; the reply's content is not read.
            var response = (HangUpRewardOnlineResponse)data;
            Close();
        }

        /// <summary>
        /// Plain claim: multiplier 1, with no ad flag and no spend flag.
        /// </summary>
        private void GetOneTime(EventContext context)
        {
            GetReward(1, 0, 0);
            Close();
        }

        private void GetFiveTime(EventContext context)
        {
            com.fentavan.manager.DotManager.PlayerDot(DotConst.Hang_box_drawBtn);

            // moneyrev[1] is the paid-claim cost: a num1 of 0 means nothing is charged; otherwise
            // the player must hold at least num2 of item num1.
            var moneyBean = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId).moneyrev[1];
            if (moneyBean.num1 == 0)
            {
                // Paid claim: multiplier 5 with the spend flag set.
                GetReward(5, 0, 1);
            }
            else
            {
                if (DB.ItemDB.GetCountByTid(moneyBean.num1) < moneyBean.num2)
                {
                    Mvc.Open(MessagePopupView.Name, "货币不足");
                }
                else
                {
                    GetReward(5, 0, 1);
                }
            }
            // Runs on every path, including after the "insufficient currency" message.
            Close();
        }

        private void GetDoubleTime(EventContext context)
        {
            // Ad claim: multiplier 2 with the ad flag set.
            GetReward(2, 1, 0);
            Close();
        }

        private void GetReward(int times, int isAd, int isSpend)
        {
            // With no rewards listed, shows a "no earnings yet" message and sends nothing.
            if (container.m_list.numItems <= 0)
            {
                Mvc.Open(MessagePopupView.Name, "暂无收益");
                return;
            }

            if (response.items.Count > 0)
            {
                bool isEquip = false;
                for (int i = 0; i < response.items.Count; i++)
                {
                    var bean = TableManager.GetXQItemData(response.items[i].itemId);
                    // One reward of item type 3 is enough to need equipment-bag space.
                    if (bean != null && bean.type == 3)
                    {
                        isEquip = true;
                        break;
                    }
                }
                // When the equipment bag is full and the rewards include equipment, opens the
                // full-bag popup and sends nothing.
                if (DB.NewEquipDB.IsFullEquipBag() && isEquip)
                {
                    Mvc.Open(FullPackagePopupView.Name);
                    return;
                }
            }
            GameLog.LiInfo($"发送HangUpRewardOnline请求: times: {times}, isAd: {isAd}, isSpend: {isSpend}");
            // Sends the multiplier and the two 0/1 flags; the reply arrives through the
            // S_HangUpRewardOnline handler registered in OnOpen.
            game.protocol.SocketRequests.HangUpRewardOnline(times, isAd, isSpend);
            XSoundManager.instance.effectPlayer.Play("audio/baoxiang.mp3");
        }

        public override void OnClose()
        {
            UnityTick.timer.ClearTimer(tick);
        }
    }
}
