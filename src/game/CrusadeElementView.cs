/*
 * Shows a scrollable list of crusade stages of one type, taken from the "CampTrial" table when the
 * view opens, and lets the player challenge or sweep them. On open it asks the server for
 * progress. The S_GetCrusadeInfo reply stores the cleared layer and rebuilds the list, whose
 * virtual renderer marks each row as cleared, current or locked and fills in rewards, cost and
 * enemy head. The battle button checks bag space and costs, then opens either the formation
 * screen, whose callback sends the fight request, or the sweep screen. Server commands then
 * deliver the fight result, the award request and a progress refresh, all through the shared
 * ctBean field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using game.tab;
using FairyGUI;
using UnityEngine;

namespace game
{
    public class CrusadeElementView : fairy.FairyBaseView<ui.Crusade.UI_CrusadeElementView, object, object>
    {
        public static readonly string Name = typeof(CrusadeElementView).FullName;
        /// <summary>
        /// Open argument; type picks which CampTrial rows are listed and is also the page index of
        /// the view's type controller. A null argument is replaced by a default Arg with type 0.
        /// </summary>
        public class Arg
        {
            public int type;
        }
        public CrusadeElementView():base()
        {
            resPath = "ui/Crusade";
            lv = com.fentavan.mvc.MvcConst.View_Lv_2;
            layer = com.fentavan.mvc.MvcConst.Windows_Layer;
        }

        /// <summary>
        /// Stage shared by the reward renderer, IsCostEnough, the long-press handler and the fight
        /// handlers; overwritten by every row render and every battle-button click, so those
        /// readers see whichever happened last.
        /// </summary>
        protected CampTrialBean ctBean;
        /// <summary>
        /// CampTrial rows of the open type, keyed by table id; keyIds holds the same keys in
        /// dictionary order and maps list index to key.
        /// </summary>
        Dictionary<int, CampTrialBean> cfgData = new Dictionary<int, CampTrialBean>();
        List<int> keyIds = new List<int>();
        Arg arg;
        /// <summary>
        /// Layer reported by the server; 0 means nothing cleared, otherwise the stage with id
        /// crusadeLayer + 1 is the current one.
        /// </summary>
        int crusadeLayer;
        /// <summary>
        /// Set when the sweep screen opens so that award pushes are ignored here, and cleared when
        /// a real fight is started.
        /// </summary>
        bool isSweep;
        /// <summary>
        /// Timer handle for the delayed long-press popup; passed back to DoOnce and cleared when
        /// the touch ends.
        /// </summary>
        int onTouchTick;
        public override void Init()
        {
            ui.Crusade.CrusadeBinder.BindAll();
            InitContainer(ui.Crusade.UI_CrusadeElementView.CreateInstance());
            container.m_closeBtn.onClick.Add(this.OnClickCloseBtn);
            container.m_itemList.itemRenderer = this.ItemListItemRenderer;
            container.m_itemList.scrollPane.scrollStep = 148.0f;
            // With a virtual list, rows are reused and ItemListItemRenderer runs again for every
            // index that scrolls into view.
            container.m_itemList.SetVirtual();

            onCmd(constant.CmdConst.S_GetCrusadeInfo, this.S_GetCrusadeInfo);
            onCmd(constant.CmdConst.S_FightResult, this.FightResult);
            onCmd(constant.CmdConst.S_PushFightResultAward, this.S_PushFightResultAward);

            // Releasing a touch anywhere on the view cancels a pending long-press popup and closes
            // both popups.
            container.onTouchEnd.Add(OnTouchEnd);
        }

        /// <summary>
        /// Registered under "CrusadeElementViewChallenge" while open; for type 4 it returns the
        /// battle button of the first created row in the current state (page 1), otherwise null.
        /// Only rows the virtual list has currently created are searched.
        /// </summary>
        object GetCrusadeElementViewChallenge(object arg)
        {
            if (this.arg.type == 4)
            {
                foreach (var item in this.container.m_itemList.GetChildren())
                {
                    var gcom = FairyILRObject.Cast<ui.Crusade.UI_lvItem>(item);
                    if (gcom.m_c_state.selectedIndex == 1)
                        return gcom.m_goBattleBtn;
                }
            }
            return null;
        }

        public override void OnOpen(object param)
        {
            // Re-renders rows when the item DB changes, so the cost greying follows the player's
            // items.
            OnMvc(NC.ItemDB_Refresh, RefreshView);
            this.arg = (Arg)param;
            if (arg == null)
            {
                arg = new Arg();
            }

            var allCfg = TableManager.GetTable<CampTrialBean>("CampTrial");
            // Cleared first so reopening with another type does not keep rows of the previous
            // type.
            cfgData.Clear();
            foreach (var item in allCfg)
            {
                if (item.Value.type == this.arg.type)
                {
                    this.cfgData[item.Key] = item.Value;
                }
            }
            this.keyIds = cfgData.Keys.ToList();

            this.RequestCrusadeInfo();
            // Removed again in OnClose.
            MessageManager.AddListenFunc("CrusadeElementViewChallenge", this.GetCrusadeElementViewChallenge);
        }

        public override void OnClose()
        {
            base.OnClose();
            MessageManager.RemoveListenFunc("CrusadeElementViewChallenge");
        }

        void RequestCrusadeInfo()
        {
            protocol.SocketRequests.GetCrusadeInfo(this.arg.type);
        }

        void S_GetCrusadeInfo(object data)
        {
            var msg = (proto.GetCrusadeInfoResponse)data;
            // Stores progress before RefreshView, because the renderer decides row states from
            // crusadeLayer.
            crusadeLayer = msg.layer;
            this.RefreshView(null);
        }

        void RefreshView(object data)
        {
            container.m_c_type.selectedIndex = this.arg.type;
            // Scrolling to the top and then resetting numItems re-renders all visible rows; the
            // renderer then scrolls down to the current row.
            container.m_itemList.scrollPane.ScrollTop();
            container.m_itemList.numItems = cfgData.Count;
        }

        private void OnClickCloseBtn(EventContext context)
        {
            // Closing returns to CrusadeView.
            Close();
            com.fentavan.mvc.Mvc.Open(CrusadeView.Name, null);
        }

        /// <summary>
        /// Row states: with crusadeLayer 3, ids 1 to 3 get page 0 (cleared), id 4 gets page 1
        /// (current), id 5 and above get page 2 (locked). With crusadeLayer 0, only index 0 is
        /// current and every other row is locked, whatever its id.
        /// </summary>
        private void ItemListItemRenderer(int index, GObject item)
        {
            ui.Crusade.UI_lvItem uiCom = FairyILRObject.Cast<ui.Crusade.UI_lvItem>(item);
            var cfgId = this.keyIds[index];
            CampTrialBean ctBean;
            this.cfgData.TryGetValue(cfgId, out ctBean);
            if (ctBean == null)
                return;
            // Must be set before RewardItemRenderer and IsCostEnough run below, since both read
            // this.ctBean.
            this.ctBean = ctBean;
            uiCom.m_title.asTextField.SetVar("lv", this.ctBean.layers.ToString()).FlushVars();
            uiCom.m_awardList.itemRenderer = this.RewardItemRenderer;
            uiCom.m_awardList.numItems = this.ctBean.xaward.Count;
            // Only the amount of the first cost item is shown.
            uiCom.m_costNumLalbel.text = this.ctBean.costItem[0].itemnum.ToString();
            var armyTeam = TableManager.GetNpcArmyData(ctBean.npc_army);
            int lv = 0;
            // Keeps the last nonzero entry of teamArray as the head lookup id, e.g. [0, 12, 0, 7]
            // gives 7.
            foreach (var item2 in armyTeam.teamArray)
            {
                if (item2 != 0)
                    lv = item2;
            }
            var hero = TableManager.GetXqHeroRoleData(lv);
            if (hero != null)
                uiCom.m_head.asLoader.SetSprite("atlas_hero_head_icon", hero.avatar);
            uiCom.m_lvLabel.asTextField.SetVar("lv", armyTeam.monster_lv.ToString()).FlushVars();
            // The button carries its row's stage so the click handler can restore ctBean from it.
            uiCom.m_goBattleBtn.data = this.ctBean;
            uiCom.m_goBattleBtn.onClick.Add(ClickGoBattleBtn);
            if (IsCostEnough())
                uiCom.m_goBattleBtn.grayed = false;
            else
                uiCom.m_goBattleBtn.grayed = true;

            if(this.crusadeLayer==0)
            {
                if (index == 0)
                {
                    uiCom.m_c_state.selectedIndex = 1;
                }
                else
                {
                    uiCom.m_c_state.selectedIndex = 2;
                }
            }
            else
            {
                if (ctBean.id < crusadeLayer + 1)
                {
                    uiCom.m_c_state.selectedIndex = 0;
                }
                else if (ctBean.id == crusadeLayer + 1)
                {
                    uiCom.m_c_state.selectedIndex = 1;
                }
                else
                {
                    uiCom.m_c_state.selectedIndex = 2;
                }
            }
            if (uiCom.m_c_state.selectedIndex==1)
            {
                // ScrollDown moves by a ratio of scrollStep: index 5 gives 3.8 steps of 148; the
                // first rows clamp to 0.
                container.m_itemList.scrollPane.ScrollDown(Math.Max(0,index-1.2f));
            }
        }

        /// <summary>
        /// Long press: after 100 ms opens the item info popup at the item's position converted to
        /// root-local coordinates, unless OnTouchEnd clears the timer first.
        /// </summary>
        void OnTouchBeginItem(EventContext context)
        {
            NewItemModel itemModel = (NewItemModel)((GObject)context.sender).data;
            GObject ui = (GObject)context.sender;
            onTouchTick = Script.core.u3d.tick.UnityTick.timer.DoOnce(100, () => {
                Vector2 v2 = new Vector2(Stage.inst.touchPosition.x, Stage.inst.touchPosition.y);
                ItemInfoArg itemInfoArg = new ItemInfoArg(itemModel, UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position));
                com.fentavan.mvc.Mvc.Open(ItemInfoPopupView.Name, itemInfoArg);
            }, onTouchTick);
        }
        /// <summary>
        /// Equipment long press: type2 1, 2 or 3 gives popup mode 0, any other gives mode 1; the
        /// stage type is read from ctBean when the timer fires.
        /// </summary>
        void OnTouchBeginEquip(EventContext context)
        {
            NewEquipModel itemModel = (NewEquipModel)((GObject)context.sender).data;
            onTouchTick = Script.core.u3d.tick.UnityTick.timer.DoOnce(100, () => {
                Vector2 v2 = new Vector2(Stage.inst.touchPosition.x, Stage.inst.touchPosition.y);
                int mode = 2;
                if (itemModel.type2 == 1 || itemModel.type2 == 2 || itemModel.type2 == 3)
                {
                    mode = 0;
                }
                else
                {
                    mode = 1;
                }
                com.fentavan.mvc.Mvc.Open(EquipPopupView.Name, new EquipPopupView.Arg() { pos = v2, itemModel = itemModel, type = ctBean.type, mode = mode });
            }, onTouchTick);

        }
        void OnTouchEnd(EventContext context)
        {
            Script.core.u3d.tick.UnityTick.timer.ClearTimer(onTouchTick);
            com.fentavan.mvc.Mvc.Close(ItemInfoPopupView.Name, false);
            com.fentavan.mvc.Mvc.Close(EquipPopupView.Name, false);

            // isOnTouch is reset 200 ms after release.
            Script.core.u3d.tick.UnityTick.timer.DoOnce(200, () =>
            {
                isOnTouch = false;
            });
        }

        /// <summary>
        /// Renders the rewards of this.ctBean, so it relies on the row render having just set it.
        /// Type 3 rewards are shown as equipment forced to quality 5 on page 2; others as plain
        /// items. Each branch removes the other branch's touch handler so a reused cell keeps only
        /// the matching long-press handler.
        /// </summary>
        private void RewardItemRenderer(int index, GObject item)
        {
            ui.Common.UI_RewardItem uiitem = FairyILRObject.Cast<ui.Common.UI_RewardItem>(item);
            var tid = ctBean.xaward[index];
            var awardItem = new NewItemModel().SetItemLocalData(tid, 0);
            if (awardItem.type == 3)
            {
                awardItem.quality = 5;
                var equipModel = new NewEquipModel().SetEquipLocalData(awardItem.tid);
                equipModel.quality = 5;
                uiitem.m_type.selectedIndex = 2;
                UICommonUtils.SetNewEquipIcon(uiitem.m_equip, equipModel, true, true);
                uiitem.data = equipModel;
                uiitem.onTouchBegin.Remove(OnTouchBeginItem);
                uiitem.onTouchBegin.Add(OnTouchBeginEquip);
            }
            else
            {
                UICommonUtils.SetRewardItem(uiitem, awardItem);
                var itemmodel = DB.ItemDB.GetNewItem(ctBean.xaward[index]);
                uiitem.data = itemmodel;
                uiitem.onTouchBegin.Remove(OnTouchBeginEquip);
                uiitem.onTouchBegin.Add(OnTouchBeginItem);
            }
        }

        /// <summary>
        /// Order of checks: a full equipment bag stops everything, showing hint 20401 for the
        /// current stage, 20402 for a cleared one and nothing for a locked one. Next, the first
        /// short cost item aborts with a message, and item id 10 also opens the buy popup. Then the
        /// current stage opens the formation screen, a cleared stage opens the sweep screen, and a
        /// locked stage does nothing.
        /// </summary>
        private void ClickGoBattleBtn(EventContext context)
        {
            this.ctBean = (CampTrialBean)((GObject)context.sender).data;
            if(DB.NewEquipDB.IsFullEquipBag())
            {
                if (this.ctBean.id == crusadeLayer + 1 || crusadeLayer == 0)
                {
                    HintPreView.GetInstance().Show(20401);
                }
                else if(this.ctBean.id < crusadeLayer + 1)
                {
                    HintPreView.GetInstance().Show(20402);
                }
                return;
            }

            foreach (var item in this.ctBean.costItem)
            {
                if(DB.ItemDB.GetCountByTid(item.itemid) < item.itemnum)
                {
                    var t = TableManager.GetXQItemData(item.itemid);
                    if (t != null)
                    {
                        if (t.id == 10)
                        {
                            com.fentavan.mvc.Mvc.Open(BuyItemPopup.Name);

                        }
                        com.fentavan.mvc.Mvc.Open(MessagePopupView.Name, t.name + "不足");
                    }
                    return;
                }
            }
            if(this.ctBean.id == crusadeLayer + 1|| crusadeLayer == 0)
            {
                isSweep = false;
                var armyTeam = TableManager.GetNpcArmyData(ctBean.npc_army);
                FormationView.Open(BattleArrayView.Name, new FormationArg()
                {
                    enemyArray = DB.BattleArrayDB.GetEnemyArrayData(armyTeam.teamArray.ToArray()),
                    goFightEvent = this.StartFight,
                    type = 15,
                    lv = armyTeam.monster_lv,
                    mode = 0,
                    battleBtnText = "开战",
                    title = "常用布阵",
                    enemyFightPower = armyTeam.fightValue.ToString()
                });
                
            }
            else if(this.ctBean.id< crusadeLayer + 1)
            {
                isSweep = true;
                com.fentavan.mvc.Mvc.Open(SweepCrusadeView.Name, new SweepCrusadeView.Arg() { ctBean = this.ctBean }); //扫荡
            }
           
        }

        void StartFight()
        {
            // Fight type 15 matches the formation type and the filter in FightResult.
            game.protocol.SocketRequests.FightResult(this.ctBean.id, 15, 0);
        }

        void FightResult(object data)
        {
            // Results are ignored while AutoExpeditionGM.isExecute is set.
            if (AutoExpeditionGM.isExecute)
                return;
            var msg = (proto.FightResultResponse)data;
            if (msg.fightResult.type == 15)
            {
                var starType = 0;

                FightResultHandler.Play(new FightResultHandler.Arg() { battleData = msg, title = ctBean.name, battleResultCallback = this.BattleResultCallback, starType = starType});
            }
        }

        /// <summary>
        /// Result 2 requests the award for ctBean; any other value shows the fail popup.
        /// </summary>
        void BattleResultCallback(int result)
        {
            if (result == 2)
            {
                protocol.SocketRequests.GetCrusadeAward(ctBean.type, ctBean.id);
            }
            else
            {
                FightResultFailView.Open(LosePopupView.Name, new FightResultFailView.Arg()); ;
            }
        }

        void S_PushFightResultAward(object data)
        {
            // During a sweep the push is left to the sweep screen; otherwise progress is
            // refreshed, heroes are updated and the win popup is shown.
            if (isSweep)
                return;
            this.RequestCrusadeInfo();
            var msg = (proto.PushFightResultAwardResponse)data;
            com.fentavan.mvc.Mvc.Send(NC.HeroDBUpDate,null);
            FightResultWinView.Open(WinPopupView.Name,new FightResultWinView.Arg(msg));
        }

        

        /// <summary>
        /// Returns false at the first cost item whose owned count is below the needed amount, true
        /// when all are met or costItem is empty; the count is looked up through the item table
        /// row's id.
        /// </summary>
        bool IsCostEnough()
        {
            foreach (var item in ctBean.costItem)
            {
                var t = TableManager.GetXQItemData(item.itemid);
                if (DB.ItemDB.GetCountByTid(t.id) < item.itemnum)
                    return false;
            }
            return true;
        }

        bool isOnTouch = false;
    }
}
