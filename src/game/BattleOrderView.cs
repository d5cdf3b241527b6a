/*
 * Shows a pass screen: a tab list built from the PassProgram table and, for the selected tab, a
 * virtual list of reward rows from the BattleOrder DB, each row with a free and a paid claim
 * button. Opening selects the first table key and asks the server for the mission list. Each list
 * response merges into mList, replaces hasDrawMoreRewrds and calls RefreshView, which sorts the
 * selected rows and resets both lists' item counts so the renderers redraw. Claim clicks send a
 * reward request, and both reward responses trigger a new list request, so the screen changes only
 * after the server replies. Holding a reward icon opens an item popup, and releasing anywhere on
 * the view closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using FairyGUI;
using game.constant;
using game.fairy;
using game.protocol;
using game.proto;
using game.tab;
using game.ui;
using game.ui.BattleOrder;
using game.ui.Common;
using UnityEngine;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using Script.core;
using Script.core.u3d.tick;

namespace game
{
    public class BattleOrderView : FairyBaseView<UI_BattleOrderView, object, object>
    {
        public static readonly string Name = typeof(BattleOrderView).FullName;

        /// <summary>
        /// Pass configs keyed by pass id; the enumeration order of Values is the tab index order
        /// used by ActivityListItemRenderer.
        /// </summary>
        private Dictionary<int, PassProgramBean> boCfg;

        /// <summary>
        /// Reward rows per pass id; the selected pass's list is reordered by SortList, so the row
        /// index seen by ItemRenderer depends on the last sort.
        /// </summary>
        private Dictionary<int, List<RechargePassBean>> boItemDict;

        //领取了进阶奖励的数组
        private List<int> hasDrawMoreRewrds;

        /// <summary>
        /// Keyed by task id and only ever overwritten, never cleared, so entries from earlier
        /// responses stay until the same id arrives again; a task the server never sent has no
        /// entry and is drawn and handled as having no data.
        /// </summary>
        private Dictionary<int, MissionStruct> mList = new Dictionary<int, MissionStruct>();
        
        //当前选中的通行证
        private int selectPass;

        public BattleOrderView()
        {
            resPath = "ui/BattleOrder";
            lv = MvcConst.View_Lv_1;
            layer = MvcConst.View_Top_Layer;
        }

        public override void Init()
        {
            // Binding comes before CreateInstance, since the generated binder registers the
            // component classes that instance creation and the later FairyILRObject.Cast calls
            // depend on.
            BattleOrderBinder.BindAll();
            
            InitContainer(UI_BattleOrderView.CreateInstance());

            container.m_activityListView.m_activityList.itemRenderer = ActivityListItemRenderer;
            container.m_itemList.itemRenderer = ItemRenderer;
            // The row list is virtual, so rows are reused, and ItemRenderer has to set every
            // controller state on each call.
            container.m_itemList.SetVirtual();

            container.m_closeBtn.onClick.Add(OnClickCloseBtn);
            container.m_buyBtn.onClick.Add(OnClickBuyBtn);

            onCmd(CmdConst.S_MissionWarMakesList, MissionWarMakesList);
            // Both claim responses go to the same handler, which only asks for the list again, so
            // statuses change only when that reply arrives.
            onCmd(CmdConst.S_MissionGetReward, OnMissionGetReward);
            onCmd(CmdConst.S_MissionGetMoreReward, OnMissionGetReward);
            // A release anywhere on the view ends any pending or open hold-preview from
            // OnTouchBeginItem.
            container.onTouchEnd.Add(OnTouchEnd);
        }

        public override void OnOpen(object param)
        {
            Mvc.Close(DownView.Name, false);
            Mvc.Close(MenuComboBoxView.Name, false);

            boCfg = TableManager.GetTable<PassProgramBean>("PassProgram");
            // Dictionary Keys and Values enumerate in the same order, so the first key is the tab
            // at index 0.
            selectPass = boCfg.Keys.ToList()[0];
            boItemDict = DB.BattleOrderDB.boItemDict;
            RequestData();
        }

        //刷新领取列表 
        private void RequestData()
        {
            // The reply comes back as S_MissionWarMakesList and is handled by MissionWarMakesList.
            SocketRequests.MissionWarMakesList();
        }

        //领取后刷新
        private void OnMissionGetReward(object data)
        {
            RequestData();
        }

        private void MissionWarMakesList(object data)
        {
            MissionWarMakesListResponse resp = (MissionWarMakesListResponse) data;
            // Replaced as a whole on every response, unlike mList, which is only merged by task
            // id.
            hasDrawMoreRewrds = resp.hasDrawMoreRewrds;
            foreach (MissionStruct mi in resp.list)
            {
                mList[mi.mid] = mi;
            }

            RefreshView();
        }

        public void RefreshView()
        {
            var openCfg = boCfg[selectPass];
            // The buy button shows only when the recharge result for 1001 is 0 and the selected
            // pass has Spe_tape 1; money 30 gives the title "30元购买".
            if (DB.PayDB.GetRechargeResult(1001) == 0 && openCfg.Spe_tape == 1)
            {
                container.m_buyBtn.visible = true;
                container.m_buyBtn.title = String.Format("{0}元购买", openCfg.money);
            }
            else
            {
                container.m_buyBtn.visible = false;
            }

            // Resetting the tab count re-renders every tab, which updates the highlighted tab and
            // all red dots.
            container.m_activityListView.m_activityList.numItems = boCfg.Count;
            // Sorting comes before numItems so the rows are drawn in the new order.
            SortList();
            container.m_itemList.numItems = boItemDict[selectPass].Count;
        }

        private void SortList()
        {
            // Sorts in place: rows with a lower score go to the end, and all other rows keep a
            // score of 0.
            boItemDict[selectPass].Sort((a, b) =>
            {
                var aNum = 0;
                var bNum = 0;

                // A row scores -1000 only when its mission entry exists, has status 0 and its id
                // is in hasDrawMoreRewrds.
                if (mList.TryGetValue(a.id, out var aMission) && aMission.status == 0 && hasDrawMoreRewrds.Contains(a.id))
                {
                    aNum -= 1000;
                }

                if (mList.TryGetValue(b.id, out var bMission) && bMission.status == 0 && hasDrawMoreRewrds.Contains(b.id))
                {
                    bNum -= 1000;
                }

                // Larger score first: a = -1000 and b = 0 returns 1, so a is placed after b.
                if (aNum > bNum)
                {
                    return -1;
                }
                else if (aNum == bNum)
                {
                    // Equal scores return 0, and List.Sort is not stable, so equal rows may not
                    // keep their table order.
                    return 0;
                }
                else
                {
                    return 1;
                }
            });
        }

        private void OnClickCloseBtn(EventContext context)
        {
            // Closing reopens JourneyView and DownView (with argument 2) around Close, then sends
            // a tracking event.
            Mvc.Open(JourneyView.Name);
            Close();
            Mvc.Open(DownView.Name, 2);
            AnalysisManager.instance.Send("HD_TXZ_FH");
        }

        private void OnClickBuyBtn(EventContext context)
        {
            PayManager.instance.Pay(1001);
        }

        private void ActivityListItemRenderer(int index, GObject item)
        {
            var itemUI = FairyILRObject.Cast<UI_ActivityItem>(item);

            // Maps the tab index to the config through Values order, the same order OnOpen used to
            // pick the first key.
            var itemCfg = boCfg.Values.ToList()[index];

            itemUI.m_icon.url = "icons/functionImg/btnIcon/" + itemCfg.icon;
            itemUI.m_selectIcon.url = "icons/functionImg/btnIcon/" + itemCfg.icon + "_select";
            if (selectPass == itemCfg.id)
            {
                // Controller index 1 marks the selected tab and 0 the others.
                itemUI.m_c_state.selectedIndex = 1;
            }
            else
            {
                itemUI.m_c_state.selectedIndex = 0;
            }

            itemUI.m_title.text = itemCfg.name;
            itemUI.m_red.visible = false;
            foreach (var data in boItemDict[itemCfg.id])
            {
                // The red dot shows when any row of this pass has status 2, or has status 0 while
                // its id is missing from hasDrawMoreRewrds; rows with no mission entry never
                // count.
                if (mList.TryGetValue(data.id, out var mission) && (mission.status == 2 || (mission.status == 0 && !hasDrawMoreRewrds.Contains(data.id))))
                {
                    itemUI.m_red.visible = true;
                    break;
                }
            }

            // The pass id stored here is read back by OnClickPassProgram.
            itemUI.data = itemCfg.id;
            itemUI.onClick.Add(OnClickPassProgram);
        }

        private void OnClickPassProgram(EventContext context)
        {
            // The sender's data is the pass id set in ActivityListItemRenderer; RefreshView then
            // redraws tabs and rows for it.
            selectPass = (int) ((GObject) context.sender).data;
            RefreshView();
            var a = selectPass;
            // Sends one tracking event for pass ids 20000 to 20005; any other id sends none.
            switch (a)
            {
                case 20000:
                    AnalysisManager.instance.Send("HD_TXZ_CJTB");
                    break;
                case 20001:
                    AnalysisManager.instance.Send("HD_TXZ_SXTB");
                    break;
                case 20002:
                    AnalysisManager.instance.Send("HD_TXZ_JXTB");
                    break;
                case 20003:
                    AnalysisManager.instance.Send("HD_TXZ_QHTB");
                    break;
                case 20004:
                    AnalysisManager.instance.Send("HD_TXZ_DJTB");
                    break;
                case 20005:
                    AnalysisManager.instance.Send("HD_TXZ_GQTB");
                    break;
            }
            return;
        }

        private RechargePassBean cfgData;

        private void ItemRenderer(int index, GObject item)
        {
            var itemUI = FairyILRObject.Cast<UI_BattleOrderItem>(item);

            // Stored in a field because BOItemAward and BOItemSpecialAward read it, so they have
            // to render before the next row overwrites it.
            cfgData = boItemDict[selectPass][index];

            //活动数据
            MissionStruct passData;
            // Stays null when the server has sent no entry for this task.
            mList.TryGetValue(cfgData.id, out passData);
            
            // The target is progress2 parsed as an int for Pid 20005 and progress0 for every other
            // pass.
            int progress1 = cfgData.Pid==20005?int.Parse(cfgData.progress2):cfgData.progress0;
            ChangeTaskTaskCondition(itemUI.m_title, cfgData.progress0.ToString(), cfgData.progress1.ToString(),
                cfgData.progress2.ToString(), cfgData.content);
            // For Pid 20005 the current value comes from GetCurLv; otherwise it is the server
            // progress, or 0 with no data.
            var num = cfgData.Pid == 20005 ? GetCurLv() : (passData != null ? passData.progress : 0);
            // The shown value is clamped to 0 up to the target: progress 13 with target 10 shows
            // "(10/10)".
            itemUI.m_title.text += string.Format("({0}/{1})", Mathf.Clamp(num, 0, progress1), progress1);

            itemUI.m_rewardList1.itemRenderer = BOItemAward;
            // The reward counts are set right after cfgData is assigned, since both reward
            // renderers index into cfgData.
            itemUI.m_rewardList1.numItems = cfgData.reward.Count;

            itemUI.m_rewardList2.itemRenderer = BOItemSpecialAward;
            itemUI.m_rewardList2.numItems = cfgData.SpecialReward.Count;

            //免费的领奖按钮
            itemUI.m_freeBtn.data = cfgData;
            // The row config on the button is what OnClickFreeBtn reads back.
            itemUI.m_freeBtn.onClick.Add(OnClickFreeBtn);

            if (passData != null)
            {
                //指明了是否领取过了 
                itemUI.m_freeBtn.m_c_state.selectedIndex = passData.status;
            }
            else
            {
                // With no data the free button uses index 1, the same as status 1.
                itemUI.m_freeBtn.m_c_state.selectedIndex = 1;
            }

            //收费的领取按钮
            itemUI.m_advBtn.data = cfgData;
            itemUI.m_advBtn.onClick.Add(OnClickAdvAwardBtn);

            // The paid button's type controller is set to 1 for every row.
            itemUI.m_advBtn.m_c_type.selectedIndex = 1;

            if (passData != null)
            {
                //未完成/未领取 or 可领取
                //未领和不可领的是一样的 
                if (passData.status == 0 || passData.status == 2)
                {
                    // Status 0 or 2 gives index 0 when the advanced reward id is in
                    // hasDrawMoreRewrds and index 2 otherwise; status 1 or no data gives index 1.
                    if (hasDrawMoreRewrds.Contains(cfgData.id))
                    {
                        itemUI.m_advBtn.m_c_state.selectedIndex = 0; //已经领过了
                    }
                    else
                    {
                        itemUI.m_advBtn.m_c_state.selectedIndex = 2;
                    }
                }

                //已领取
                if (passData.status == 1)
                {
                    itemUI.m_advBtn.m_c_state.selectedIndex = 1;
                }
            }
            else
            {
                itemUI.m_advBtn.m_c_state.selectedIndex = 1;
            }
        }

        private void OnClickFreeBtn(EventContext context)
        {
            // The row config comes from the data stored on the button in ItemRenderer.
            var clickData = (RechargePassBean) ((GObject) context.sender).data;
            MissionStruct passData;
            mList.TryGetValue(clickData.id, out passData);

            //免费的领奖
            if (passData != null && passData.status == 1)
            {
                HintPreView.GetInstance().Show(20002);
                return;
            }

            //有可领取的
            SocketRequests.MissionGetReward(clickData.id, 0);
            // Sends one tracking event for Pid 20000 to 20005; other Pids send none.
            var a = clickData.Pid;
            switch (a)
            {
                case 20000:
                    AnalysisManager.instance.Send("HD_TXZ_CJMF");
                    break;
                case 20001:
                    AnalysisManager.instance.Send("HD_TXZ_SXMF");
                    break;
                case 20002:
                    AnalysisManager.instance.Send("HD_TXZ_JXMF");
                    break;
                case 20003:
                    AnalysisManager.instance.Send("HD_TXZ_QHMF");
                    break;
                case 20004:
                    AnalysisManager.instance.Send("HD_TXZ_DJMF");
                    break;
                case 20005:
                    AnalysisManager.instance.Send("HD_TXZ_GQMF");
                    break;
            }
            return;
        }

        private void OnClickAdvAwardBtn(EventContext context)
        {
            // The purchase check uses the selected tab's config, not the clicked row's Pid.
            var openCfg = boCfg[selectPass];
            var clickData = (RechargePassBean) ((GObject) context.sender).data;
            MissionStruct passData;
            mList.TryGetValue(clickData.id, out passData);

            //已经领取过了
            if (passData != null && passData.status == 1)
            {
                HintPreView.GetInstance().Show(20002);
                return;
            }

            //没买资格 
            if (DB.PayDB.GetRechargeResult(1001) == 0 && openCfg.Spe_tape == 1)
            {
                HintPreView.GetInstance().Show(20003);
                return;
            }

            //没有初级通行证 
            if (DB.PayDB.GetRechargeResult(10000) == 0)
            {
                HintPreView.GetInstance().Show(20001);
                return;
            }

            //有可领取的
            SocketRequests.MissionGetMoreReward(clickData.id);
            var a = clickData.Pid;
            switch (a)
            {
                case 20000:
                    AnalysisManager.instance.Send("HD_TXZ_CJJJ");
                    break;
                case 20001:
                    AnalysisManager.instance.Send("HD_TXZ_SXJJ");
                    break;
                case 20002:
                    AnalysisManager.instance.Send("HD_TXZ_JXJJ");
                    break;
                case 20003:
                    AnalysisManager.instance.Send("HD_TXZ_QHJJ");
                    break;
                case 20004:
                    AnalysisManager.instance.Send("HD_TXZ_DJJJ");
                    break;
                case 20005:
                    AnalysisManager.instance.Send("HD_TXZ_GQJJ");
                    break;
            }
            return;
        }

        private void BOItemAward(int index, GObject item)
        {
            var itemUI = FairyILRObject.Cast<UI_RewardItem>(item);

            // Reads the row last assigned by ItemRenderer, not a value passed in.
            var itemData = cfgData.reward[index];
            var itemModel = new NewItemModel().SetItemLocalData(itemData.id, itemData.count);
            UICommonUtils.SetRewardItem(itemUI, itemModel,true);
            // The item from ItemDB stored here is cast to NewItemModel by OnTouchBeginItem.
            itemUI.data = DB.ItemDB.GetNewItem(itemData.id);
            
            itemUI.onTouchBegin.Add(OnTouchBeginItem);
        }

        private void BOItemSpecialAward(int index, GObject item)
        {
            var itemUI = FairyILRObject.Cast<UI_RewardItem>(item);

            // Special rewards use the Id and amount fields instead of id and count.
            var itemData = cfgData.SpecialReward[index];
            var itemModel = new NewItemModel().SetItemLocalData(itemData.Id, itemData.amount);
            UICommonUtils.SetRewardItem(itemUI, itemModel,true);
            itemUI.data = DB.ItemDB.GetNewItem(itemData.Id);
            
            itemUI.onTouchBegin.Add(OnTouchBeginItem);
        }

        //替换任务条件里面的进度字符串成数字
        public static void ChangeTaskTaskCondition(GTextField textField, string progress0, string progress1, string progress2,
            string content)
        {
            // With null content the text field keeps whatever it showed before.
            if (content == null)
            {
                return;
            }

            // The raw content is set first so each SetVar fills a placeholder in this template;
            // only names found in the content are replaced.
            textField.text = content;
            if (content.Contains("progress0"))
            {
                var tf = textField.SetVar("progress0", progress0);
                tf.FlushVars();
            }

            if (content.Contains("progress1"))
            {
                var tf = textField.SetVar("progress1", progress1);
                tf.FlushVars();
            }

            if (content.Contains("progress2"))
            {
                var tf = textField.SetVar("progress2", progress2);
                tf.FlushVars();
            }
        }

        /// <summary>
        /// Set to true when the popup opens and back to false 200 after a release.
        /// </summary>
        private bool isOnTouch;
        private int onTouchTick;
        private void OnTouchBeginItem(EventContext context)
        {
            NewItemModel itemModel = (NewItemModel) ((GObject) context.sender).data;
            GObject ui = (GObject) context.sender;

            // The popup opens only if the hold lasts the 100 delay; the returned timer id is kept
            // so OnTouchEnd can cancel it.
            onTouchTick = UnityTick.timer.DoOnce(
                100,
                () =>
                {
                    isOnTouch = true;
                    ItemInfoArg arg = new ItemInfoArg(itemModel,
                        UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position));
                    Mvc.Open(ItemInfoPopupView.Name, arg);
                },
                onTouchTick);
        }

        private void OnTouchEnd(EventContext context)
        {
            // Cancelling here means a release before the delay opens no popup at all.
            UnityTick.timer.ClearTimer(onTouchTick);
            Mvc.Close(ItemInfoPopupView.Name, false);
            Mvc.Close(EquipPopupView.Name, false);
            UnityTick.timer.DoOnce(200,
                () =>
                {
                    isOnTouch = false;
                }, 0);
        }

        private int GetCurLv()
        {
            // A minutiaId of 0 gives level 0; otherwise 1000 is subtracted, so 1005 gives 5.
            if (DB.MainDB.journeyInfo.minutiaId == 0)
            {
                return 0;
            }
            return DB.MainDB.journeyInfo.minutiaId-1000;
        }
    }
}
