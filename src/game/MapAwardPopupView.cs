/*
 * Shows the three stage-clear chests of the player's current map, each with its item list and a
 * claim button. UpdataView rebuilds all of it from the ThroughReward table and the claim ids in
 * DB.MainDB. It runs on open, on each S_DrawPassAward reply and on the GetJourneyAward event, and
 * it ends by calling the caller's refreshAward. A click sends DrawPassAward for a normal or VIP
 * claim, and the reply re-enters UpdataView. Holding a reward item for 100 ms opens an item info
 * popup, which closes when the touch ends.
 */
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.ui.Journey;
using LitJson;
using Newtonsoft.Json;
using Script.core.u3d.tick;
using UnityEngine;
using UnityEngine.UI;


namespace game
{
    public class MapAwardPopupView : FairyBaseView<UI_MapAwardPopupView,object, object>
    {
        public static readonly string Name = typeof(MapAwardPopupView).FullName;

        /// <summary>
        /// Passed by the opener; refreshAward, if set, runs at the end of every UpdataView so the
        /// caller can update its own award display.
        /// </summary>
        public class Arg
        {
            public Action refreshAward;
        }

        /// <summary>
        /// For each chest, holds the stage number shown on its label and the items listed under it.
        /// UpdataView replaces the three lists with the table's own lists, so the lists created
        /// here only matter before the first refresh.
        /// </summary>
        public class RewardListBean
        {
            public  List<ThroughRewardRewardBean> reward1;
            public  List<ThroughRewardRewardBean> reward2;
            public  List<ThroughRewardRewardBean> reward3;
            public  int box1;
            public  int box2;
            public  int box3;
            public RewardListBean()
            {
                reward1 = new List<ThroughRewardRewardBean>();
                reward2 = new List<ThroughRewardRewardBean>();
                reward3 = new List<ThroughRewardRewardBean>();
            }
        }

        private RewardListBean rlBean;

        private int view = 0;
        
        /// <summary>
        /// Claim state of one button. id is the ThroughReward row id. state 1 means a normal claim
        /// is open and 2 means a VIP claim is open. State 0 means either a locked chest or one
        /// fully claimed, so clicks on it do nothing.
        /// </summary>
        private class BtnState
        {
            public int id;
            public int state;
        }

        private BtnState[] btnStates;
        /// <summary>
        /// Same order as btnStates and the reward lists, so index i of each refers to the same
        /// chest.
        /// </summary>
        private UI_ChallengeAwardBtn[] btns;

        /// <summary>
        /// Id of the pending long-press timer; it is passed back when a new timer is scheduled and
        /// cleared on touch end.
        /// </summary>
        private int onTouchTick;
        private bool isOnTouch;
        private Arg arg;

        public MapAwardPopupView()
        {
            resPath = "ui/Journey";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            JourneyBinder.BindAll();
            InitContainer(UI_MapAwardPopupView.CreateInstance());
            showBgMaskCanClose();
            onCmd(CmdConst.S_DrawPassAward, UpdataView);
            rlBean = new RewardListBean();
            rlBean.reward1 = new List<ThroughRewardRewardBean>();
            rlBean.reward2 = new List<ThroughRewardRewardBean>();
            rlBean.reward3 = new List<ThroughRewardRewardBean>();

            container.m_getAwardBtn1.onClick.Add(OnClickAward1);
            container.m_getAwardBtn2.onClick.Add(OnClickAward2);
            container.m_getAwardBtn3.onClick.Add(OnClickAward3);
            btns = new[] {container.m_getAwardBtn1, container.m_getAwardBtn2, container.m_getAwardBtn3};
            MessageManager.AddListenFunc("MapAwardPopupViewCollect", GetMapAwardPopupViewCollect);
            container.m_closeBtn.onClick.Add(Close);
            container.onTouchEnd.Add(OnTouchEnd);
        }

        /// <summary>
        /// Answers the MapAwardPopupViewCollect message with the button for chest "1", "2" or "3".
        /// The argument is compared through ToString, so an int 2 works as well as "2"; any other
        /// value gives null.
        /// </summary>
        private object GetMapAwardPopupViewCollect(object arg)
        {
            var str = arg.ToString();
            if (str == ("1"))
            {
                return container.m_getAwardBtn1;
            }
            else if (str == ("2"))
            {
                return container.m_getAwardBtn2;
            }
            else if (str == ("3"))
            {
                return container.m_getAwardBtn3;
            }
            return null;
        }

        /// <summary>
        /// The item model is stored on the list cell so OnTouchBeginItem can read it back from
        /// context.sender. The renderers for lists 2 and 3 differ only in which reward list they
        /// read.
        /// </summary>
        private void Award1ItemListRander(int index, GObject item)
        {
            var data = rlBean.reward1[index];
            var itemModel = new NewItemModel().SetItemLocalData(data.id, data.num, "");
            UICommonUtils.SetRewardItem(item.asCom, itemModel, true);
            item.data = itemModel;
            item.onTouchBegin.Add(OnTouchBeginItem);
        }

        private void Award2ItemListRander(int index, GObject item)
        {
            var data = rlBean.reward2[index];
            var itemModel = new NewItemModel().SetItemLocalData(data.id, data.num, "");
            UICommonUtils.SetRewardItem(item.asCom, itemModel, true);
            item.data = itemModel;
            item.onTouchBegin.Add(OnTouchBeginItem);
        }

        private void Award3ItemListRander(int index, GObject item)
        {
            var data = rlBean.reward3[index];
            var itemModel = new NewItemModel().SetItemLocalData(data.id, data.num, "");
            UICommonUtils.SetRewardItem(item.asCom, itemModel, true);
            item.data = itemModel;
            item.onTouchBegin.Add(OnTouchBeginItem);
        }

        public override void OnOpen(object param)
        {
            // A null param keeps the Arg from an earlier open instead of clearing it.
            if (param != null)
            {
                arg = (Arg)param;
            }

            // Draws at once from data already in DB, then subscribes so that later GetJourneyAward
            // events redraw the view.
            UpdataView(null);
            OnMvc((NC.GetJourneyAward), new ListenerMvcEvent(UpdataView));
        }

        public override void OnClose()
        {
            base.OnClose();
            MessageManager.RemoveListenFunc("MapAwardPopupViewCollect");
        }

        private void UpdataView(object data)
        {
            btnStates = new BtnState[3];
            container.m_title.text =( "挑战宝箱");
            var dic = TableManager.GetTable<ThroughRewardBean>("ThroughReward");

            var keys = dic.Keys.ToList();
            var boxs = new List<int>();
            var rewards = new List<List<ThroughRewardRewardBean>>();
            var ids = new List<int>();
            foreach (var key in keys)
            {
                var value = dic[key];
                if (value != null&&value.map == DB.MainDB.playerInfoStruct.map)
                {
                    
                    ids.Add(value.id);
                    
                    // Turns the row id into the stage number shown on the label, with ten ids per
                    // map: id 23 on map 3 gives 23 - 20 = 3.
                    boxs.Add(value.id - (value.map - 1) * 10);
                    
                    rewards.Add(value.reward);
                }
            }


            // Needs at least three matching rows, taken in the table's key order. Fewer rows throw
            // ArgumentOutOfRangeException, and any rows beyond three are ignored.
            rlBean.box1 = boxs[0];
            rlBean.box2 = boxs[1];
            rlBean.box3 = boxs[2];
            rlBean.reward1 = rewards[0];
            rlBean.reward2 = rewards[1];
            rlBean.reward3 = rewards[2];

            container.m_awardList1.itemRenderer = (Award1ItemListRander);
            container.m_awardList1.numItems = rlBean.reward1.Count;
            container.m_awardList2.itemRenderer = (Award2ItemListRander);
            container.m_awardList2.numItems = rlBean.reward2.Count;
            container.m_awardList3.itemRenderer = (Award3ItemListRander);
            container.m_awardList3.numItems = rlBean.reward3.Count;
            container.m_award1Label.text = string.Format("通过第{0}关", rlBean.box1);
            container.m_award2Label.text = string.Format("通过第{0}关", rlBean.box2);
            container.m_award3Label.text = string.Format("通过第{0}关", rlBean.box3);

            var shareIds = DB.MainDB.journeyDrawIds;
            var shareVipIds = DB.MainDB.journeyVipDrawIds;
            var curId = DB.MainDB.journeyInfo.minutiaId;

            // A chest whose id is past the reached minutiaId is locked (page 3, state left at 0).
            // Once reached, it offers the normal claim until its id is in journeyDrawIds, then the
            // VIP claim until its id is in journeyVipDrawIds, and then it shows page 0. With curId
            // 25 and ids 21, 23 and 26, chest 26 is locked, and chest 21 shows page 2 if only its
            // normal claim was drawn.
            for (int i = 0; i <= 2; i++)
            {
                BtnState ste = new BtnState();
                btnStates[i] = ste;
                ste.id = ids[i];
                if (ids[i] > curId)
                {
                    btns[i].m_c_state.selectedIndex = (3);
                }
                else if (ids[i] <= curId && !shareIds.Contains(ids[i]))
                {
                    ste.state = 1;
                    btns[i].m_c_state.selectedIndex = (1);
                }
                else if (!shareVipIds.Contains(ids[i]))
                {
                    ste.state = 2;
                    btns[i].m_c_state.selectedIndex = (2);
                }
                else
                {
                    ste.state = 0;
                    btns[i].m_c_state.selectedIndex = (0);
                }
            }
            
            arg?.refreshAward?.Invoke();
        }

        private void OnClickAward1()
        {
            if (btnStates[0].state == 0)
            {
                return;
            }
            var shareVipIds = DB.MainDB.journeyVipDrawIds;
            // A VIP claim not yet drawn is sent only if GetRechargeResult(10000) is non-zero;
            // otherwise hint 20201 is shown and nothing is sent.
            if (btnStates[0].state == 2 && !shareVipIds.Contains(btnStates[0].id))
            {
                var result = DB.PayDB.GetRechargeResult(10000);
                if (result == 0)
                {
                    HintPreView.GetInstance().Show(20201);
                    return;
                }
            }
            Action RealCollect = () =>
            {
                // The second argument is 1 for a VIP claim and 0 for a normal one. The view
                // updates when the S_DrawPassAward reply arrives, not here. OnClickAward2 and
                // OnClickAward3 repeat this for indexes 1 and 2.
                SocketRequests.DrawPassAward(btnStates[0].id, btnStates[0].state == 2 ? 1 : 0);
                if (btnStates[0].state == 2)
                {
                    AnalysisManager.instance.Send("YZ_GQBX_ZLYC");
                }
                else
                {
                    AnalysisManager.instance.Send("YZ_GQBX_LQ");
                }
            };
            RealCollect();
        }

        private void OnClickAward2()
        {
            if (btnStates[1].state == 0)
            {
                return;
            }
            var shareVipIds = DB.MainDB.journeyVipDrawIds;
            if (btnStates[1].state == 2 && !shareVipIds.Contains(btnStates[1].id))
            {
                var result = DB.PayDB.GetRechargeResult(10000);
                if (result == 0)
                {
                    HintPreView.GetInstance().Show(20201);

                    return;
                }
            }
            Action RealCollect = () =>
            {
                SocketRequests.DrawPassAward(btnStates[1].id, btnStates[1].state == 2 ? 1 : 0);
                if (btnStates[1].state == 2)
                {
                    AnalysisManager.instance.Send("YZ_GQBX_ZLYC");
                }
                else
                {
                    AnalysisManager.instance.Send("YZ_GQBX_LQ");
                }
            };
            RealCollect();
        }

        private void OnClickAward3()
        {
            if (btnStates[2].state == 0)
            {
                return;
            }
            var shareVipIds = DB.MainDB.journeyVipDrawIds;
            if (btnStates[2].state == 2 && !shareVipIds.Contains(btnStates[2].id))
            {
                var result = DB.PayDB.GetRechargeResult(10000);
                if (result == 0)
                {
                    HintPreView.GetInstance().Show(20201);
                    return;
                }
            }
            Action RealCollect = () =>
            {
                SocketRequests.DrawPassAward(btnStates[2].id, btnStates[2].state == 2 ? 1 : 0);
                if (btnStates[2].state == 2)
                {
                    AnalysisManager.instance.Send("YZ_GQBX_ZLYC");
                }
                else
                {
                    AnalysisManager.instance.Send("YZ_GQBX_LQ");
                }
            };
            RealCollect();
        }

        /// <summary>
        /// Returns the reached minutiaId, or 1001 while it is still 0.
        /// </summary>
        private int GetCurLv()
        {
            if (DB.MainDB.journeyInfo.minutiaId == 0)
            {
                return 1001;
            }
            else
            {
                return DB.MainDB.journeyInfo.minutiaId;
            }
        }
        
        private void OnTouchBeginItem(EventContext context)
        {
            var itemModel = (NewItemModel) ((GObject) context.sender).data;
            var ui = (GObject) context.sender;
            // Opens the popup only if the touch is still held 100 ms later. The popup is placed at
            // the item's world position, converted into the UI root's local space.
            onTouchTick = UnityTick.timer.DoOnce(100, () =>
            {
                isOnTouch = true;
                var screenPos = new Vector2(Stage.inst.touchPosition.x, Stage.inst.touchPosition.y);
                ItemInfoArg arg = new ItemInfoArg(itemModel,
                    UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position));
                Mvc.Open(ItemInfoPopupView.Name, arg);
            }, onTouchTick);
        }
        
        private void OnTouchEnd(EventContext context)
        {
            // Cancelling the timer here means a tap shorter than 100 ms opens nothing. Both info
            // popups are then closed, and isOnTouch is reset 200 ms later.
            UnityTick.timer.ClearTimer(onTouchTick);
            Mvc.Close(ItemInfoPopupView.Name,false);
            Mvc.Close(EquipPopupView.Name,false);
            UnityTick.timer.DoOnce(200, () =>
            {
                isOnTouch = false;
            });
        }
    }
}
