/*
 * Runs a repeated sweep of one checkpoint by sending one request at a time and waiting for each
 * server reply before scheduling the next through a one-shot UnityTick timer. OnOpen clears the
 * collected rewards, reads the checkpoint id and repeat count from the nested Arg, registers the
 * S_SweepJourney handler and sends the first request. Each reply appends its reward list to items,
 * grows the list view and counts loopCount down. The list's renderer rebuilds one row per reply.
 * Stopping or closing sets loopCount to -1 and clears the pending timer, so the reply handler
 * schedules nothing more.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using Script.core.u3d.tick;
using FairyGUI;
using game.ui.SweepPopup;
using game.ui.Common;
using System.Collections.Generic;
using Object = System.Object;
using com.fentavan;
using game;
using game.constant;
using game.proto;
using game.protocol;
using game.tab;
using UI_RewardItem = game.ui.SweepPopup.UI_RewardItem;

namespace game
{
    public class SweepPopupView : fairy.FairyBaseView<UI_SweepPopupView, MainDB, MainModule>
    {
        public static readonly string Name = typeof(SweepPopupView).FullName;
        
        /// <summary>
        /// Handle of the pending UnityTick timer, -1 until the first one is scheduled; it is passed
        /// back to DoOnce and ClearTimer.
        /// </summary>
        private int tickID = -1;
        /// <summary>
        /// Replies still expected. OnStop sets it to -1, so a reply already in flight drops to -2
        /// and takes the finish branch instead of scheduling another request.
        /// </summary>
        private int loopCount;
        private int checkpointTID;
        /// <summary>
        /// One reward list per server reply, in arrival order; the entry at index n is drawn in row
        /// n of m_rewardList.
        /// </summary>
        private List<List<ItemStruct>> items = new List<List<ItemStruct>>();
        public SweepPopupView()
        {
            resPath = "ui/SweepPopup";
            this.layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            SweepPopupBinder.BindAll();

            InitContainer(UI_SweepPopupView.CreateInstance());
            
            showBgMask(0.8f);
            
            container.m_rewardList.itemRenderer=ItemRenderer;
        }

        /// <summary>
        /// Rows are pooled and reused, so both child containers are emptied back to the pool before
        /// refilling; otherwise a recycled row would still show another sweep's rewards. Row index
        /// 0 is titled as the first run.
        /// </summary>
        private void ItemRenderer(int index, GObject item)
        {
            List<ItemStruct> itemStructs = items[index];
            UI_RewardItem rewardItem = FairyILRObject.Cast<UI_RewardItem>(item);
            rewardItem.m_title.text = $"第{index+1}次";
            // Walks backwards because removing a child shifts the indices of the ones after it.
            for (int i = rewardItem.m_currencies.numChildren - 1; i >= 0; i--)
            {
                rewardItem.m_currencies.RemoveChildToPool(rewardItem.m_currencies.GetChildAt(i));
            }
            for (int i = rewardItem.m_items.numChildren - 1; i >= 0; i--)
            {
                rewardItem.m_items.RemoveChildToPool(rewardItem.m_items.GetChildAt(i));
            }
            for (int i = 0; i < itemStructs.Count; i++)
            {
                ItemStruct itemStruct = itemStructs[i];
                ItemBean itemData = TableManager.GetItemData(itemStruct.itemId);
                // Items whose table type is 1 are drawn as small currency icons with a count;
                // every other item goes into an award slot.
                if (itemData.type == 1)
                {
                    UI_CurrencyItem currencyItem =
                        FairyILRObject.Cast<UI_CurrencyItem>(rewardItem.m_currencies.AddItemFromPool());
                    currencyItem.m_count.text = itemStruct.itemAmount.ToString();
                    currencyItem.m_iron.url= UICommonUtils.GetProperty32X32Url(itemData.icon);
                }
                else
                {
                    UICommonUtils.SetAwardItem(FairyILRObject.Cast<UI_AwardItem>(rewardItem.m_items.AddItemFromPool()),
                        itemStruct.itemId, itemStruct.itemAmount);
                }

            }
        }

        public override void OnOpen(object arg)
        {
            base.OnOpen(arg);
            Arg a = (Arg) arg;
            // Cleared here because the same view instance can be opened again with a new Arg.
            items.Clear();
            checkpointTID = a.checkpointTID;
            loopCount = a.loopCount;
            
            onCmd(CmdConst.S_SweepJourney,SweepJourney);
            
            OnClick(container.m_finishBtn.onClick,OnClose);
            OnClick(container.m_stopBtn.onClick,OnStop);
            // The finish button stays hidden until the run ends or is stopped.
            container.m_finishBtn.visible = false;
            container.m_stopBtn.visible = true;
            // Only the first request is sent directly; later ones come from SendProto through the
            // timer.
            SocketRequests.SweepJourney(checkpointTID, 1);
        }


        private void OnStop(EventContext context)
        {
            this.loopCount = -1;
            UnityTick.timer.ClearTimer(tickID);
            container.m_finishBtn.visible = true;
            container.m_stopBtn.visible = false;
        }
        private void OnClose(EventContext context)
        {
            Close();
        }

        public override void OnClose()
        {
            OnStop(null);
            base.OnClose();
        }

        private void SweepJourney(object data)
        {
            // Replies that arrive after the view has closed are ignored.
            if (!isOpen)
            {
                return;
            }
            SweepJourneyResponse response = (SweepJourneyResponse) data;
            items.Add(response.list);
            container.m_rewardList.numItems = items.Count;
            container.m_rewardList.ScrollToView(items.Count-1);
            // Example with loopCount 3: the first reply leaves 2 and schedules a request, the
            // second leaves 1 and schedules again, the third leaves 0 and finishes, so exactly
            // three requests go out. A count of 0 or less still sends one request and finishes on
            // its reply.
            this.loopCount -= 1;
            if (loopCount <= 0)
            {
                container.m_finishBtn.visible = true;
                container.m_stopBtn.visible = false;
                return;
            }
            
            // Schedules SendProto once after a delay of 500; the returned handle is kept so OnStop
            // can cancel it.
            tickID = UnityTick.timer.DoOnce(500, SendProto, tickID);
        }

        private void SendProto()
        {
            SocketRequests.SweepJourney(checkpointTID, 1);
        }
        
        /// <summary>
        /// Open arguments: checkpoint table id and how many sweeps to run.
        /// </summary>
        public class Arg
        {
            public int checkpointTID;
            public int loopCount;
        }
    }
}
