/*
 * Previews what an item box contains. OnOpen converts the parameter to an item tid, then looks up
 * the item and, through its effect_param1, the box data. It shows the box's name and description
 * and lists one row per award with its icon, count and name2.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.model;
using game.tab;
using game.ui.PropBoxPre;
using UnityEngine;

namespace game
{
    public class PropBoxPreView : FairyBaseView<UI_PropBoxPreView, object, object>
    {
        /// <summary>
        /// Item tid from the last OnOpen; it stays -1 until the view is first opened.
        /// </summary>
        private int tid = -1;
        public new static readonly string Name = typeof(PropBoxPreView).FullName;

        private ItemBean itemBean;
        private ItemBoxBean itemBoxBean;
        public PropBoxPreView()
        {

            resPath = FairyResPathConst.PropBoxPre;
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            PropBoxPreBinder.BindAll();
            InitContainer(UI_PropBoxPreView.CreateInstance());
            showBgMask();
            InitBtns();
        }

        private void InitBtns()
        {
            OnClick(container.m_closeBtn.onClick, CloseView);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        public override void OnOpen(object param)
        {
            tid = System.Convert.ToInt32(param);
            itemBean = TableManager.GetItemData(tid);
            // The box is found through the item's effect_param1, so the item's table entry must
            // point to a box entry.
            itemBoxBean = TableManager.GetItemBoxData(itemBean.effect_param1);

            InitPreView();
        }

        private void InitPreView()
        {
            container.m_itemBoxName.text = itemBean.name;
            container.m_itemBoxDiscribe.text = itemBean.desc;
            // The renderer is assigned before InitList sets numItems, since setting numItems is
            // what draws the rows.
            container.m_propLIst.itemRenderer = ItemRender;
            InitList();
        }

        private void InitList()
        {
            container.m_propLIst.numItems = itemBoxBean.award.Count;
        }

        private void ItemRender(int index,GObject item)
        {
            var awardBean = itemBoxBean.award[index];

            var ui = FairyILRObject.Cast<UI_PropPreItem>(item);
            GameLog.WenDebug("id:" + awardBean.id);
            // This local itemBean is the award's own table entry, not the box item held in the
            // field of the same name.
            var itemBean = TableManager.GetItemData(awardBean.id);
            UICommonUtils.SetAwardItem(ui.m_ItemIcon, awardBean.id, awardBean.count);
            ui.m_propName.text = itemBean.name2;
        }
    }
}
