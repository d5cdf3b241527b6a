/*
 * Shows a win popup for the resource room whose config id comes in as the open parameter. OnOpen
 * loads that room's row and copies its firstaward entries into ItemStruct values. It then splits
 * them into two lists by item id. Setting numItems on each FairyGUI list makes it call the
 * renderer assigned in Init once per index, so Init must run before OnOpen and the lists must be
 * filled before their counts are set. The battle details button is hidden in this popup.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;
using game.ui.WinPopup;
using FairyGUI;
using game.tab;
using Script.game.constant;
using LuaInterface;
using game.fairy;
using com.fentavan.mvc;

namespace game
{
    public class EctypeWinPopupView : FairyBaseView<UI_WinPopupView, System.Object, System.Object>
    {
        public static readonly string Name = typeof(EctypeWinPopupView).FullName;
        List<ItemStruct> currentList = new List<ItemStruct>();
        List<ItemStruct> itemList = new List<ItemStruct>();
        ResourceRoomBean cfg;
        public EctypeWinPopupView()
        {
            resPath = "ui/WinPopup";
            this.layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            WinPopupBinder.BindAll();
            InitContainer(UI_WinPopupView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            container.m_itemGetList.itemRenderer = ItemRender;
            container.m_currencyList.itemRenderer = CurrencyRender;
        }

        public override void OnOpen(object param)
        {
            // Convert.ToInt32 accepts a boxed int or a numeric string; a null param gives 0 and a
            // non-numeric string throws.
            int cfgid = System.Convert.ToInt32(param);
            cfg = TableManager.GetResourceRoomData(cfgid);

            List<ItemStruct> tmplist = new List<ItemStruct>();

            for (var i = 0; i < cfg.firstaward.Count; i++)
            {
                ItemStruct item = new ItemStruct();
                item.itemId = cfg.firstaward[i].itemid;
                item.itemAmount = cfg.firstaward[i].num;
                tmplist.Add(item);
            }

            for (var i = 0; i < tmplist.Count; i++)
            {
                // Ids 4, 3 and 9 go to the list drawn by CurrencyRender; every other id goes to
                // the list drawn by ItemRender. Example: awards with ids 3, 7 and 9 give
                // currentList [3, 9] and itemList [7].
                if (tmplist[i].itemId == 4 || tmplist[i].itemId == 3 || tmplist[i].itemId == 9)
                {
                    currentList.Add(tmplist[i]);
                }
                else
                {
                    itemList.Add(tmplist[i]);
                }
            }
            // Only this list is sorted, by SortConst.CheckItemStruct; itemList keeps the table
            // order.
            currentList.Sort(SortConst.CheckItemStruct);
            // Assigning numItems triggers the renderers, which index straight into these lists, so
            // each count must equal its list's size.
            container.m_currencyList.numItems = currentList.Count;
            container.m_itemGetList.numItems = itemList.Count;
            container.m_battleDetailsBtn.visible = false;

        }

        void CurrencyRender(int index, GObject item)
        {
            ItemStruct info = currentList[index];
            UI_Item beanItem = FairyILRObject.Cast<UI_Item>(item);
            beanItem.m_icon.url = UICommonUtils.GetProperty32X32Url((int)info.itemId);
            beanItem.m_numText.text = info.itemAmount + "";
        }

        //道具
        void ItemRender(int index, GObject item)
        {
            ItemStruct info = itemList[index];
            game.ui.Common.UI_RewardItem view = FairyILRObject.Cast<game.ui.Common.UI_RewardItem>(item);
            // The reward cell is built from id and amount alone; this view passes true as the last
            // flag, where WinPopupView passes false.
            NewItemModel model = new NewItemModel().SetItemLocalData(info.itemId, info.itemAmount);
            UICommonUtils.SetRewardItem(view, model, true);
        }
    }
}
