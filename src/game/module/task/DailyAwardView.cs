/*
 * Popup that lists reward items. Init creates the content and registers a renderer on the award
 * list. OnOpen takes the list of reward beans passed in and sets the item count, which makes the
 * list call the renderer for each index.
 */
using com.fentavan.mvc;
using com.fentavan.net;
using FairyGUI;
using game.fairy;
using game.tab;
using game.ui;
using game.ui.Common;
using game.ui.Task;
using System.Collections.Generic;

namespace game.module.task
{
    public class DailyAwardView : FairyBaseView<UI_DailyAwardView, object,object>
    {
        public static readonly string Name = typeof(DailyAwardView).FullName;
        List<ActiverewardItemsBean> items;
        public DailyAwardView()
        {
            this.resPath = "ui/Task";
            this.layer = MvcConst.Windows_Layer;
            this.lv = MvcConst.View_Lv_3;
        }
        public override void Init()
        {
            TaskBinder.BindAll();
            InitContainer(UI_DailyAwardView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            // Set in Init so the renderer is in place before OnOpen assigns numItems.
            container.m_awardList.itemRenderer = DailyAwardRenderer;
        }
        public override void OnOpen(object param)
        {
            // The parameter must be a List<ActiverewardItemsBean>. Any other type throws on the
            // cast, and null throws at items.Count.
            items = (List<ActiverewardItemsBean>)param;
            container.m_awardList.numItems = items.Count;
        }

        private void DailyAwardRenderer(int index, GObject item)
        {
            UI_RewardItem awardItem = FairyILRObject.Cast<UI_RewardItem>(item);
            // Each row's model is built from the id and count of the bean at the same index.
            NewItemModel itemModel = new NewItemModel().SetItemLocalData(items[index].id, items[index].count, "");
            UICommonUtils.SetRewardItem(awardItem, itemModel, true);
        }
    }
}
