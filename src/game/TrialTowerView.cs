/*
 * Shows the two trial towers, a simple one and a hard one, as one virtual scrolling list of
 * floors. OnOpen loads both config tables, pads each list with a null at both ends and reverses
 * it. RefreshView then binds the renderer for the current mode, works out the challengeable floor
 * and scrolls toward it. Each renderer gives a floor its state from where it sits relative to
 * nextLayer and stores the floor's config on its click area. The click handlers pass that config
 * and state to the award popup, and the mode button flips between the towers and renders again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FairyGUI;
using game.constant;
using game.ui.TrialTower;
using game.fairy;
using game.proto;
using game.model;
using game.tab;
using System.Linq;
using com.fentavan.mvc;
using Script.core.u3d.tick;

namespace game
{
    /// <summary>
    /// 试炼之塔
    /// </summary>
    public class TrialTowerView : FairyBaseView<UI_TrialTowerView, object, object>
    {
        public static readonly string Name = typeof(TrialTowerView).FullName;
        
        /// <summary>
        /// Holds the timer id returned by UnityTick.timer.DoOnce, so OnTouchEnd can cancel a
        /// pending long-press popup.
        /// </summary>
        private int onTouchTick = 0;
        private bool isOnTouch;

        /// <summary>
        /// After OnOpen, each list holds every table row in reversed order, with a null at index 0
        /// and another at the last index; the renderers draw those two slots as top and bottom
        /// caps.
        /// </summary>
        private List<Simple_abyssBean> simpleCfgList;
        private List<Dare_abyssBean> dareCfgList;

        /// <summary>
        /// Only RefreshView reads these: the count of cleared floors for each tower, which sets
        /// nextLayer.
        /// </summary>
        private int     simpleLv = 16;      // 简单之塔的层数
        private int     dareLv = 7;         // 困难之塔的层数
        private int     nextLayer = 12;     // 可挑战层数

        /// <summary>
        /// Flipped by OnClickModeBtn, and also passed as the default tab to the rank view and as
        /// the mode to the course and award popups.
        /// </summary>
        private int mode;                   // 0表示简单之塔， 1表示困难之塔

        public TrialTowerView()
        {
            resPath = "ui/TrialTower";
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            TrialTowerBinder.BindAll();
            InitContainer(UI_TrialTowerView.CreateInstance());
            
            // The list is virtual, so floor items are recycled as the list scrolls; 262 is the
            // scroll step that RefreshView's ScrollDown multiplies.
            container.m_towerList.SetVirtual();
            container.m_towerList.scrollPane.scrollStep = 262;

            // Registered on the whole container rather than on single items, so a release anywhere
            // cancels the long-press timer and closes the item popups.
            container.onTouchEnd.Add(OnTouchEnd);
            container.m_closeBtn.onClick.Add(OnClickCloseBtn);
            container.m_tipsBtn.onClick.Add(ShowTips);
            container.m_tipsMask.onClick.Add(CloseTips);
            container.m_addBtn.onClick.Add(OnClickAddTicketBtn);
            container.m_TrialRankBtn.onClick.Add(OpenTrialTowerRankView);
            // The detail button opens the same rank view as the rank button.
            container.m_detailBtn.onClick.Add(OpenTrialTowerRankView);
            container.m_TrialCourseBtn.onClick.Add(OnClickCourseBtn);
            container.m_modeBtn.onClick.Add(OnClickModeBtn);
        }

        public override void OnOpen(object param)
        {
            #region 简单之塔
            var simpleData = TableManager.GetTable<Simple_abyssBean>("Simple_abyss");
            // The table is copied into a new list before the nulls are inserted and the order is
            // reversed, so the table's own values are left untouched; this runs on every open.
            simpleCfgList = new List<Simple_abyssBean>(simpleData.Values.ToList());
            simpleCfgList.Insert(0, null);
            simpleCfgList.Add(null);
            simpleCfgList.Reverse();

            #endregion

            #region 困难之塔
            var dareData = TableManager.GetTable<Dare_abyssBean>("Dare_abyss");
            dareCfgList = new List<Dare_abyssBean>(dareData.Values.ToList());
            dareCfgList.Insert(0, null);
            dareCfgList.Add(null);
            dareCfgList.Reverse();
            #endregion

            // 介绍
            var tips = TableManager.GetRulesData(115);
            // Rules entry 115 fills the tips text only when it exists; otherwise the label keeps
            // whatever it had.
            if (tips != null)
            {
                container.m_tips.text = tips.txt;
            }
            
            RefreshView();
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        private void RefreshView()
        {
            // 列表渲染
            if (mode == 0)
            {
                // 简单之塔
                container.m_towerList.itemRenderer = SimpleTowerListItemRender;
                container.m_towerList.SetVirtual();
                // Example: 20 table rows give Count 22, so nextLayer = 22 - 16 - 2 = 4. Index 4 is
                // the challengeable floor, indices 5 to 20 are the 16 cleared floors, and indices
                // 1 to 3 are not yet reached.
                nextLayer                       = simpleCfgList.Count - simpleLv - 2;

                // Setting numItems makes the virtual list call the renderer bound just above for
                // each visible index, so the renderer must be assigned first.
                container.m_towerList.numItems  = simpleCfgList.Count;
                // The view's state controller follows mode: 0 for the simple tower, 1 for the hard
                // one.
                container.m_c_state.selectedIndex = 0;
            }
            else
            {
                // 噩梦之塔
                container.m_towerList.itemRenderer = DareTowerListItemRender;
                container.m_towerList.SetVirtual();
                nextLayer = dareCfgList.Count - dareLv - 2;
        
                container.m_towerList.numItems  = dareCfgList.Count;
                container.m_c_state.selectedIndex = 1;
            }

            // Resets to the top and then scrolls down by nextLayer - 2 steps without animation;
            // Mathf.Max with one argument returns that value. With nextLayer 4 this is 2 steps,
            // 524 units, so the current floor shows near the top.
            container.m_towerList.scrollPane.ScrollTop();
            container.m_towerList.scrollPane.ScrollDown(Mathf.Max(nextLayer - 2), false);
        }

        public override void OnClose()
        {
            base.OnClose();
            
            // Also drops the "CrusadeViewElement" message listener when the view closes.
            MessageManager.RemoveListenFunc("CrusadeViewElement");
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        /// <param name="context"></param>
        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }

        /// <summary>
        /// 简单之塔单条数据渲染
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void SimpleTowerListItemRender(int index, GObject item)
        {
            var itemUI = FairyILRObject.Cast<UI_TowerFloor>(item);
            // Recycled items keep their handlers, so the click handler is cleared first. Cap slots
            // return before it is added again, which leaves them with no handler.
            itemUI.m_clickArea.onClick.Clear();

            // 第一个或最后一个
            if (index == 0)
            {
                // State 3 marks the top cap and state 4 the bottom cap; neither has a config,
                // since both slots hold null.
                itemUI.m_c_state.selectedIndex = 3;
                return;
            }

            if (index == simpleCfgList.Count - 1)
            {
                itemUI.m_c_state.selectedIndex = 4;
                return;
            }

            // 已挑战的层数
            if (index > nextLayer)
            {
                // The three checks below are exclusive and give 2 for cleared floors below
                // nextLayer, 1 for the floor at nextLayer (which also shows the player's avatar),
                // and 0 for floors above it.
                itemUI.m_c_state.selectedIndex = 2;
            }

            // 可挑战的层数
            if (index == nextLayer)
            {
                itemUI.m_c_state.selectedIndex = 1;

                // 设置头像
                UICommonUtils.SetNewHeroHeadImg(itemUI.m_headIcon, DB.MainDB.playerInfoStruct.avatarId);
            }

            // 未挑战的层数
            if (index < nextLayer)
            {
                itemUI.m_c_state.selectedIndex = 0;
            }

            // Every index reaching this point is between the caps, so cfg is a real table row;
            // firstAwards must hold at least one entry, and only the first is shown.
            var cfg = simpleCfgList[index];
            itemUI.m_layerNum.text = cfg.LevelName;

            // 第一次奖励
            var firstAward = new NewItemModel().SetItemLocalData(cfg.firstAwards[0].id, cfg.firstAwards[0].count, "");
            UICommonUtils.SetRewardItem(itemUI.m_award, firstAward, true);

            // OnClickSimpleTower reads this config back from the sender's data.
            itemUI.m_clickArea.data = cfg;
            itemUI.m_clickArea.onClick.Add(OnClickSimpleTower);
        }

        /// <summary>
        /// 困难之塔单条数据渲染
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void DareTowerListItemRender(int index, GObject item)
        {
            // Works like SimpleTowerListItemRender, but reads the hard table's name and award1
            // fields and wires OnClickDareTower.
            var itemUI = FairyILRObject.Cast<UI_TowerFloor>(item);
            itemUI.m_clickArea.onClick.Clear();

            // 第一个或最后一个
            if (index == 0)
            {
                itemUI.m_c_state.selectedIndex = 3;
                return;
            }

            if (index == dareCfgList.Count - 1)
            {
                itemUI.m_c_state.selectedIndex = 4;
                return;
            }

            // 已挑战的层数
            if (index > nextLayer)
            {
                itemUI.m_c_state.selectedIndex = 2;
            }

            // 可挑战的层数
            if (index == nextLayer)
            {
                itemUI.m_c_state.selectedIndex = 1;

                // 设置头像
                UICommonUtils.SetNewHeroHeadImg(itemUI.m_headIcon, DB.MainDB.playerInfoStruct.avatarId);
            }

            // 未挑战的层数
            if (index < nextLayer)
            {
                itemUI.m_c_state.selectedIndex = 0;
            }

            // The floor label uses name here instead of LevelName, and the reward comes from
            // award1[0]'s itemid and itemnum.
            var cfg = dareCfgList[index];
            itemUI.m_layerNum.text = cfg.name;

            // 第一次奖励
            var firstAward = new NewItemModel().SetItemLocalData(cfg.award1[0].itemid, cfg.award1[0].itemnum, "");
            UICommonUtils.SetRewardItem(itemUI.m_award, firstAward, true);

            itemUI.m_clickArea.data = cfg;
            itemUI.m_clickArea.onClick.Add(OnClickDareTower);
        }

        /// <summary>
        /// 弱物品按下
        /// </summary>
        /// <param name="context"></param>
        private void OnTouchBeginItem(EventContext context)
        {
            // Reads the NewItemModel stored on the pressed object; if the press lasts past the
            // DoOnce delay of 100, the item info popup opens at that object's position converted
            // to root coordinates.
            GObject ui = (GObject)context.sender;
            var itemModel = (NewItemModel)ui.data;
            //记录ODown的tick
            this.onTouchTick = UnityTick.timer.DoOnce(100, delegate {
                this.isOnTouch = true;
                var mousePos = new Vector2(FairyGUI.Stage.inst.touchPosition.x, FairyGUI.Stage.inst.touchPosition.y);
                var arg = new ItemInfoArg(itemModel, UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position));
                Mvc.Open(ItemInfoPopupView.Name, arg);
            }, this.onTouchTick);
        }
        /// <summary>
        /// 弱物品抬起
        /// </summary>
        /// <param name="context"></param>
        private void OnTouchEnd(EventContext context)
        {
            // Cancels any pending long-press timer, closes both item popups, and clears isOnTouch
            // only after a further delay of 200.
            UnityTick.timer.ClearTimer(this.onTouchTick);
            Mvc.Close(ItemInfoPopupView.Name, false);
            Mvc.Close(EquipPopupView.Name, false);
            UnityTick.timer.DoOnce(200, delegate
            {
                this.isOnTouch = false;
            });
        }
        
        /// <summary>
        /// 显示 TIPS
        /// </summary>
        private void ShowTips()
        {
            container.m_tipsMask.visible = true;
            container.m_tipsGroup.visible = true;
        }
        
        /// <summary>
        /// 关闭 TIPS
        /// </summary>
        private void CloseTips()
        {
            container.m_tipsMask.visible = false;
            container.m_tipsGroup.visible = false;
        }

        /// <summary>
        /// 点击添加门票按钮
        /// </summary>
        private void OnClickAddTicketBtn()
        {
            // Popup entry 20301 provides the title, body text and cancel label; the confirm
            // callback does nothing.
            var data = TableManager.GetPopUpData(20301);

            Mvc.Open(TipsPopup.Name, new TipsPopup.Arg
            {
                title = data.name,
                content = data.txt,
                cancelBtnLabel = data.button0_txt,
                confirmEvt = delegate
                {
                },
                bgAlpha = 0.5f
            });
        }

        /// <summary>
        /// 点击排行按钮
        /// </summary>
        private void OpenTrialTowerRankView()
        {
            Mvc.Open(TrialRankView.Name, new TrialRankView.Arg
            {
                defualtTab = mode
            });
        }

        /// <summary>
        /// 点击试炼攻略按钮
        /// </summary>
        private void OnClickCourseBtn()
        {
            Mvc.Open(TrialCoursePopupView.Name, new TrialCoursePopupView.Arg
            {
                mode = mode
            });
        }

        /// <summary>
        /// 点击模式按钮
        /// </summary>
        private void OnClickModeBtn()
        {
            // Toggles between 0 and 1, then redraws the list and recomputes nextLayer for the
            // other tower.
            mode = mode == 0 ? 1 : 0;
            RefreshView();
        }

        /// <summary>
        /// 点击简单试炼
        /// </summary>
        /// <param name="context"></param>
        private void OnClickSimpleTower(EventContext context)
        {
            // The sender is the floor's click area; its parent is the UI_TowerFloor, whose state
            // (0 to 2) is sent to the award popup along with the config.
            var parentUI = FairyILRObject.Cast<UI_TowerFloor>(((GObject) context.sender).parent);
            var cfg = (Simple_abyssBean)((GObject) context.sender).data;

            Mvc.Open(TrialAwardPopupView.Name, new TrialAwardPopupView.Arg
            {
                mode = mode,
                state = parentUI.m_c_state.selectedIndex,
                simpleCfg = cfg
            });
        }

        /// <summary>
        /// 点击噩梦试炼
        /// </summary>
        /// <param name="context"></param>
        private void OnClickDareTower(EventContext context)
        {
            var parentUI = FairyILRObject.Cast<UI_TowerFloor>(((GObject) context.sender).parent);
            var cfg = (Dare_abyssBean)((GObject) context.sender).data;

            Mvc.Open(TrialAwardPopupView.Name, new TrialAwardPopupView.Arg
            {
                mode = mode,
                state = parentUI.m_c_state.selectedIndex,
                dareCfg = cfg
            });
        }
    }
}
