/*
 * Shows the trial tower milestone rewards as a list of rows. In normal mode there is one row per
 * SimpleAward entry, titled by the layer to clear. In hard mode there is one row per DareAward
 * entry, titled by the star total to reach. OnOpen needs an Arg, chooses the row renderer and
 * loads the matching table. UpdataView then sets the title and the row count. Each row renderer
 * stores its row's extraAwards in a shared field before filling its nested reward list, and the
 * nested renderers read that field.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using com.fentavan;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.tab;
using game.ui;
using game.ui.Common;
using game.ui.TrialTower;
using ILRuntime.Runtime;
using LitJson;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;
using game;
using LitJson;

namespace game
{
    public class TrialCoursePopupView : FairyBaseView<UI_TrialCoursePopupView, object, object>
    {
        private class BtnState
        {
            public int id;
            public int state;
        }

        public class AwardItem
        {
            public int id;
            public int count;
        }

        /// <summary>
        /// A mode of 0 selects normal, and any other value selects hard.
        /// </summary>
        public class Arg
        {
            public int mode; // 模式,0普通,1困难
        }

        public static readonly string Name = typeof(TrialCoursePopupView).FullName;

        public TrialCoursePopupView()
        {
            resPath = "ui/TrialTower";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        private int onTouchTick = -1;
        private bool isOnTouch = false;

        private List<SimpleAwardBean> simpleList;
        private List<DareAwardBean> dareList;

        private Arg arg;
        /// <summary>
        /// Holds the extraAwards of the row currently being rendered, which the nested renderer
        /// reads. The next row overwrites it.
        /// </summary>
        private List<SimpleAwardExtraAwardsBean> simpleAwardList;
        private List<DareAwardExtraAwardsBean> dareAwardList;

        public override void Init()
        {
            TrialTowerBinder.BindAll();

            InitContainer(UI_TrialCoursePopupView.CreateInstance());

            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);

            container.onTouchEnd.Add(OnTouchEnd);
        }

        public override void OnOpen(object param)
        {
            if (param == null)
            {
                Close();
                return;
            }

            arg = (Arg)param;

            // Only the list for the chosen mode is loaded, and UpdataView branches on the same
            // mode, so it never reads the other, possibly null, list.
            if (arg.mode == 0)
            {
                container.m_awardList.itemRenderer = SimpleItemRenderer;
                // Rows follow the table dictionary's enumeration order, since no sort is applied.
                simpleList = TableManager.GetTable<SimpleAwardBean>("SimpleAward").Values.ToList();
            }
            else
            {
                container.m_awardList.itemRenderer = DareItemRenderer;
                dareList = TableManager.GetTable<DareAwardBean>("DareAward").Values.ToList();
            }

            UpdataView();
        }

        public override void OnClose()
        {
            base.OnClose();
            MessageManager.RemoveListenFunc("MapAwardPopupViewCollect");
        }

        private void UpdataView(object data = null)
        {
            container.m_title.text = arg.mode == 0 ? "试炼历程" : "困难试炼历程";
            // Assigning numItems makes the list call the row renderer for each index up to this
            // count.
            container.m_awardList.numItems = arg.mode == 0 ? simpleList.Count : dareList.Count;
        }

        private void SimpleItemRenderer(int index, GObject item)
        {
            var cell = item.Cast<UI_AwardPopupListItem>();

            var cfg = simpleList[index];
            // The field must be set before numItems, because the nested renderer reads it. In the
            // other order, cells would show the previous row's awards.
            simpleAwardList = cfg.extraAwards;
            cell.m_awardList.itemRenderer = SimpleAwardItemRenderer;
            cell.m_awardList.numItems = cfg.extraAwards.Count;
            // For layer 5 this reads "通关第5层(/5)".
            cell.m_title.text = $"通关第{cfg.layer}层(/{cfg.layer})";
        }

        private void DareItemRenderer(int index, GObject item)
        {
            var cell = item.Cast<UI_AwardPopupListItem>();

            var cfg = dareList[index];
            dareAwardList = cfg.extraAwards;
            cell.m_awardList.itemRenderer = DareAwardItemRenderer;
            cell.m_awardList.numItems = cfg.extraAwards.Count;
            // For a total of 30 this reads "累计达到30星(/30)".
            cell.m_title.text = $"累计达到{cfg.total}星(/{cfg.total})";
        }

        private void SimpleAwardItemRenderer(int index, GObject item)
        {
            // The cell is cast to the reward item component, which SetRewardItem fills from the
            // item's id and count.
            UI_RewardItem UI_RewardItem = item.Cast<UI_RewardItem>();
            var cfg = simpleAwardList[index];
            NewItemModel itemData = new NewItemModel().SetItemLocalData(cfg.id, cfg.count);
            UICommonUtils.SetRewardItem(UI_RewardItem, itemData, true);
        }

        private void DareAwardItemRenderer(int index, GObject item)
        {
            UI_RewardItem UI_RewardItem = item.Cast<UI_RewardItem>();
            var cfg = dareAwardList[index];
            NewItemModel itemData = new NewItemModel().SetItemLocalData(cfg.id, cfg.count);
            UICommonUtils.SetRewardItem(UI_RewardItem, itemData, true);
        }

        void OnTouchBeginItem(EventContext context)
        {
            NewItemModel itemModel = (NewItemModel)((GObject)context.sender).data;
            GObject ui = (GObject)context.sender;

            // After the delay the info popup opens for the touched item. The stored id lets
            // OnTouchEnd cancel it first.
            onTouchTick = Script.core.u3d.tick.UnityTick.timer.DoOnce(100, () =>
            {
                isOnTouch = true;
                Vector2 pos = new Vector2(Stage.inst.touchPosition.x, Stage.inst.touchPosition.y);
                ItemInfoArg arg = new ItemInfoArg(itemModel, UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position));
                Mvc.Open(ItemInfoPopupView.Name, arg);
            }, onTouchTick);
        }

        private void OnTouchEnd(EventContext context)
        {
            // Cancels any pending long press, then closes both info popups and clears isOnTouch
            // after a delay.
            Script.core.u3d.tick.UnityTick.timer.ClearTimer(onTouchTick);

            Mvc.Close(ItemInfoPopupView.Name, false);
            Mvc.Close(EquipPopupView.Name, false);


            TimerComplete onDelayComplemte = () =>
            {
                isOnTouch = false;
            };

            Script.core.u3d.tick.UnityTick.timer.DoOnce(200, onDelayComplemte, 0);
        }
    }
}
