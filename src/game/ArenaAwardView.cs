/*
 * Shows the arena award preview: a stage reward list and a rank reward list are built once in Init
 * from the "Jjclevel" and "Jjcrank" tables, and a panel for the player's own stage and rank is
 * filled in OnOpen from the Arg passed in. InitMyInfo relies on rankList already having been
 * filled by Init, and the m_rankSelect controller decides which award type that panel shows. Every
 * reward cell stores an item model in its data and listens for touch begin. Holding a cell opens
 * an item info popup after a short timer, and touch end anywhere on the container cancels the
 * timer and closes the popups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.proto;
using game.tab;
using game.ui.ArenaAward;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;

namespace game
{
    public class ArenaAwardView : FairyBaseView<UI_ArenaAwardView, object, object>
    {
        public static readonly string Name = typeof(ArenaAwardView).FullName;

        /// <summary>
        /// Open parameter: the player's arena record plus the Jjclevel row for the player's current
        /// stage.
        /// </summary>
        public class Arg
        {
            public MyArenaInfoStruct myInfo;
            public JjclevelBean myStage;
        }

        /// <summary>
        /// Jjclevel rows with the first and last entries of the table's value order removed, then
        /// sorted with SortConst.JjclevelBeanSort.
        /// </summary>
        private List<JjclevelBean> stageList;
        /// <summary>
        /// Jjcrank rows in table value order. RankRender draws positions 0, 1 and 2 with medals,
        /// and GetMyRank returns the first row whose range covers a rank.
        /// </summary>
        private List<JjcrankBean> rankList;
        private Arg myInfo;
        /// <summary>
        /// Set by InitMyInfo only when the player's point is not -1; MyRankRender reads its
        /// rewards.
        /// </summary>
        private JjcrankBean myRankCfg;
        /// <summary>
        /// Id of the timer started by OnTouchBeginItem; it is passed back into DoOnce and cleared
        /// by OnTouchEnd.
        /// </summary>
        private int onTouchTick;
        private bool isOnTouch;
        
        public ArenaAwardView()
        {
            resPath = "ui/ArenaAward";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            ArenaAwardBinder.BindAll();
            InitContainer(UI_ArenaAwardView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            
            // InitData has to run before InitList, because InitList sizes both lists from
            // stageList and rankList.
            InitData();
            InitBtn();
            InitList();
            // Touch end is listened for on the whole container, so lifting the finger anywhere in
            // the window ends a hold that began on any reward cell.
            container.onTouchEnd.Add(OnTouchEnd);
        }

        public override void OnOpen(object param)
        {
            // param must be an Arg, or the cast throws.
            myInfo = (Arg) param;
            InitMyInfo();
        }

        private void InitMyInfo()
        {
            container.m_myRankItem.m_stageIcon.url = UICommonUtils.GetStageUrl(myInfo.myStage.icon);
            container.m_myRankItem.m_stageText.text = myInfo.myStage.name;
            container.m_myRankItem.m_stageAwardList.itemRenderer = MyStageRender;
            // When Rewards is null, numItems is left as it is, so no stage reward cells are
            // created for the player.
            if (myInfo.myStage.Rewards != null)
            {
                container.m_myRankItem.m_stageAwardList.numItems = myInfo.myStage.Rewards.Count;
            }

            // A point of -1 is treated as unranked: no rank row is looked up and myRankCfg is not
            // assigned.
            if (myInfo.myInfo.point == -1)
            {
                container.m_myRankItem.m_rankText.text = "无排名";
                container.m_myRankItem.m_rankIcon.visible = false;
            }
            else
            {
                // sort is the player's position. GetMyRank returns the first rankList row with
                // rank1 <= sort <= rank2.
                myRankCfg = GetMyRank(myInfo.myInfo.sort);

                // A matched row with rank1 of 0 shows the fixed out-of-range text instead of a
                // number.
                if (myRankCfg.rank1 == 0)
                {
                    container.m_myRankItem.m_rankText.text = "1000名之外";
                    container.m_myRankItem.m_rankIcon.visible = false;
                }
                else if (myRankCfg.rank2 == 1)
                {
                    // A rank2 of 1, 2 or 3 selects the first, second or third medal icon and hides
                    // the text label.
                    container.m_myRankItem.m_rankIcon.url = UICommonUtils.GetStageUrl("first");
                    container.m_myRankItem.m_rankText.visible = false;

                }
                else if (myRankCfg.rank2 == 2)
                {
                    container.m_myRankItem.m_rankIcon.url = UICommonUtils.GetStageUrl("second");
                    container.m_myRankItem.m_rankText.visible = false;

                }
                else if (myRankCfg.rank2 == 3)
                {
                    container.m_myRankItem.m_rankIcon.url = UICommonUtils.GetStageUrl("third");
                    container.m_myRankItem.m_rankText.visible = false;

                }
                else if (myRankCfg.rank1 == myRankCfg.rank2)
                {
                    // Single-rank row: the row's rank is shown. For example, rank1 = rank2 = 7
                    // shows "7".
                    container.m_myRankItem.m_rankText.text = string.Format("{0}", myRankCfg.rank2);
                    container.m_myRankItem.m_rankIcon.visible = false;

                }
                else
                {
                    // Range row: the player's own position is shown, not the range. For example,
                    // row 11–20 with sort 14 shows "14".
                    container.m_myRankItem.m_rankText.text = string.Format("{0}", myInfo.myInfo.sort);
                    container.m_myRankItem.m_rankIcon.visible = false;

                }
            }

            container.m_myRankItem.m_rankAwardList.itemRenderer = MyRankRender;
            // Unranked players get zero cells, so MyRankRender never reads myRankCfg while it is
            // unassigned.
            container.m_myRankItem.m_rankAwardList.numItems = myInfo.myInfo.point == -1 ? 0 : myRankCfg.rewards.Count;
            if (myInfo.myInfo.point == -1)
            {
                // Index 2 is the unranked state; isBattle then follows the rank tab. The tips are
                // shown only when the award type is not 2.
                container.m_myRankItem.m_awardType.selectedIndex = 2;
                container.m_myRankItem.m_isBattle.selectedIndex = container.m_rankSelect.selectedIndex;
            }
            else
            {
                container.m_myRankItem.m_awardType.selectedIndex = container.m_rankSelect.selectedIndex;
            }
            container.m_myInfoTips.visible = container.m_myRankItem.m_awardType.selectedIndex != 2;
        }

        /// <summary>
        /// Fills one cell of the player's rank rewards from myRankCfg.rewards[index]. data receives
        /// the ItemDB item that OnTouchBeginItem later casts to NewItemModel.
        /// </summary>
        private void MyRankRender(int index, GObject item)
        {
            var cfg = myRankCfg.rewards[index];
            var newItemModel =
                new NewItemModel().SetItemLocalData(cfg.tid, cfg.num);
            UICommonUtils.SetRewardItem(item.asCom, newItemModel,true);
            item.data = DB.ItemDB.GetNewItem(cfg.tid);
            item.onTouchBegin.Add(OnTouchBeginItem);
        }

        /// <summary>
        /// Same as MyRankRender, but for the rewards of the player's current stage.
        /// </summary>
        private void MyStageRender(int index, GObject item)
        {
            var cfg = myInfo.myStage.Rewards[index];
            var newItemModel =
                new NewItemModel().SetItemLocalData(cfg.tid, cfg.num);
            UICommonUtils.SetRewardItem(item.asCom, newItemModel,true);
            item.data = DB.ItemDB.GetNewItem(cfg.tid);
            item.onTouchBegin.Add(OnTouchBeginItem);
        }
        
        private void InitList()
        {
            // Setting numItems calls the renderer once per row, so both lists are filled here from
            // the table data.
            container.m_stageList.itemRenderer = StageRender;
            container.m_stageList.numItems = stageList.Count;
            
            container.m_rankList.itemRenderer = RankRender;
            container.m_rankList.numItems = rankList.Count;
        }

        /// <summary>
        /// Medal icons are chosen by list position (0, 1, 2), not by the row's rank values. Rows
        /// from index 3 onward show text instead.
        /// </summary>
        private void RankRender(int index, GObject item)
        {
            var rankCfg = rankList[index];
            var com = FairyILRObject.Cast<UI_awardPreviewItem>(item);
            com.m_awardType.selectedIndex = 1;

            if (index == 0)
            {
                com.m_rankIcon.url = UICommonUtils.GetStageUrl("first");
                com.m_rankText.visible = false;
            }

            if (index == 1)
            {
                com.m_rankIcon.url = UICommonUtils.GetStageUrl("second");
                com.m_rankText.visible = false;
            }

            if (index == 2)
            {
                com.m_rankIcon.url = UICommonUtils.GetStageUrl("third");
                com.m_rankText.visible = false;
            }

            if (index > 2)
            {
                com.m_rankIcon.visible = false;

                com.m_rankText.visible = true;

                if (rankCfg.rank1 == rankCfg.rank2)
                {
                    // A row such as 5–5 shows "5". The exact pair 1001 and 999999999 shows the
                    // fixed out-of-range text. Any other row shows "rank1-rank2", such as "11-20".
                    com.m_rankText.text = rankCfg.rank1.ToString();
                }
                else if (rankCfg.rank1 == 1001 && rankCfg.rank2 == 999999999)
                {
                    com.m_rankText.text = "1000名之外";
                }
                else
                {
                    com.m_rankText.text = rankCfg.rank1 + "-" + rankCfg.rank2;
                }
            }
            
            // Each reward takes a cell from the nested list's pool and gets the same item data and
            // touch handler as the player's own reward cells.
            for (int i = 0; i < rankCfg.rewards.Count; i++)
            {
                var com1 = com.m_rankAwardList.AddItemFromPool();
                var newItemModel =
                    new NewItemModel().SetItemLocalData(rankCfg.rewards[i].tid, rankCfg.rewards[i].num);
                UICommonUtils.SetRewardItem(com1.asCom, newItemModel,true);
                com1.data = DB.ItemDB.GetNewItem(rankCfg.rewards[i].tid);
                com1.onTouchBegin.Add(OnTouchBeginItem);
            }
        }

        private void StageRender(int index, GObject item)
        {
            var stageCfg = stageList[index];
            var com = FairyILRObject.Cast<UI_awardPreviewItem>(item);
            // A stage with null Rewards returns before any field is set, so awardType, icon and
            // name stay as the cell already had them.
            if (stageCfg.Rewards == null)
            {
                return;
            }

            com.m_awardType.selectedIndex = 0;
            com.m_stageIcon.url = UICommonUtils.GetStageUrl(stageCfg.icon);
            com.m_stageText.text = stageCfg.name;

            for (int i = 0; i < stageCfg.Rewards.Count; i++)
            {
                var com1 = com.m_stageAwardList.AddItemFromPool();
                var newItemModel =
                    new NewItemModel().SetItemLocalData(stageCfg.Rewards[i].tid, stageCfg.Rewards[i].num);
                UICommonUtils.SetRewardItem(com1.asCom, newItemModel,true);
                com1.data = DB.ItemDB.GetNewItem(stageCfg.Rewards[i].tid);
                com1.onTouchBegin.Add(OnTouchBeginItem);
            }
        }
        
        private void InitBtn()
        {
            OnClick(container.m_closeBtn.onClick, CloseView);
            container.m_rankSelect.onChanged.Add(SetMyInfoType);
        }

        /// <summary>
        /// Handler for rank tab changes. It repeats the award-type choice at the end of InitMyInfo
        /// so the player's panel follows the selected tab.
        /// </summary>
        private void SetMyInfoType()
        {
            if (myInfo.myInfo.point == -1)
            {
                container.m_myRankItem.m_awardType.selectedIndex = 2;
                container.m_myRankItem.m_isBattle.selectedIndex = container.m_rankSelect.selectedIndex;
            }
            else
            {
                container.m_myRankItem.m_awardType.selectedIndex = container.m_rankSelect.selectedIndex;
            }

        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        /// <summary>
        /// Takes the first and last entries out of the table's value order before sorting. A table
        /// with N rows leaves N − 2 stages, and fewer than two rows makes RemoveAt throw.
        /// </summary>
        private void InitData()
        {
            stageList = TableManager.GetTable<JjclevelBean>("Jjclevel").Values.ToList();
            stageList.RemoveAt(0);
            stageList.RemoveAt(stageList.Count - 1);
            stageList.Sort(SortConst.JjclevelBeanSort);

            rankList = TableManager.GetTable<JjcrankBean>("Jjcrank").Values.ToList();
        }

        private JjcrankBean GetMyRank(int rankNum)
        {
            // Linear scan where the first matching row wins. With rows 1–1, 2–2, 3–3 and 11–20,
            // rank 14 returns the 11–20 row. null is returned when no row covers the rank.
            GameLog.DalrovioDebug("排名：" + rankNum);
            for (int i = 0; i < rankList.Count; i++)
            {
                var cfg = rankList[i];

                if (rankNum == cfg.rank1 && rankNum == cfg.rank2)
                {
                    return cfg;
                }

                if (rankNum >= cfg.rank1 && rankNum <= cfg.rank2)
                {
                    return cfg;
                }
            }

            return null;
        }

        private void OnTouchBeginItem(EventContext context)
        {
            // Starts a press-and-hold timer of 100. If OnTouchEnd does not clear it first, it
            // opens ItemInfoPopupView with the cell's item model and with the cell's world
            // position converted into the UI root's local space.
            NewItemModel itemModel = (NewItemModel) ((GObject) context.sender).data;
            var ui = (GObject) context.sender;
            onTouchTick = UnityTick.timer.DoOnce(100, () =>
            {
                isOnTouch = true;
                Vector2 itemScreenPos = new Vector2(Stage.inst.touchPosition.x, Stage.inst.touchPosition.y);
                var arg = new ItemInfoArg(itemModel,
                    UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position, null));
                Mvc.Open(ItemInfoPopupView.Name, arg);
            }, onTouchTick);
        }

        private void OnTouchEnd(EventContext context)
        {
            // Clearing the pending timer means a short tap opens nothing. Both popup types are
            // then closed, and isOnTouch is reset after a further delay of 200.
            UnityTick.timer.ClearTimer(onTouchTick);
            Mvc.Close(ItemInfoPopupView.Name, false);
            Mvc.Close(EquipPopupView.Name, false);
            UnityTick.timer.DoOnce(200, () => { isOnTouch = false; });
        }
    }
}
