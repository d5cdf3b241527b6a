/*
 * Shows a popup with two item rows, item 12 then item 1 from ItemDB, each paired with the same
 * fixed icon built from item id 10 and count 80. Each row's count is colored red below 1 and green
 * otherwise, and the close button closes the view.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.model;
using game.ui.BuyPhysicalPower;
using game.ui.Common;
using UnityEngine;

namespace game
{
    public class BuyPhysicalPowerView:FairyBaseView<UI_BuyPhysicalPowerView, object, object>
    {
        public static readonly string Name = typeof(BuyPhysicalPowerView).FullName;
        
        private List<NewItemModel> itemList = new List<NewItemModel>();
        
        public BuyPhysicalPowerView()
        {
            resPath = "ui/BuyPhysicalPower";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
            
        }

        public override void Init()
        {
            BuyPhysicalPowerBinder.BindAll();
            InitContainer(UI_BuyPhysicalPowerView.CreateInstance());

            // The background mask is drawn before the list is set up, using the fixed size 750 by
            // 1334.
            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_itemList.itemRenderer = ItemRender;
            container.m_closeBtn.onClick.Add(Close);

        }

        private void ItemRender(int index, GObject item)
        {
            var itemData = itemList[index];
            var itemUi = FairyILRObject.Cast<UI_BuyPhysicalPowerItem>(item);
            UICommonUtils.SetNewItemIcon(itemUi.m_itemIcon,itemData,-1);
            
            // Every row shows this same buy icon, whatever its index.
            var itemModel= new NewItemModel().SetItemLocalData(10, 80);
           UICommonUtils.SetNewItemIcon(itemUi.m_buyItemIcon,itemModel,-1,true);

           // Counts below 1 are red and others green, so 0 shows a red "0" and 3 a green "3".
           itemUi.m_itemNum.text = itemData.count < 1
               ? $"[color=#CC0000]{itemData.count}[/color]"
               : $"[color=#00CC00]{itemData.count}[/color]";


        }

        public override void OnOpen(object param)
        {
            // Item 12 is added first, so it is the row at index 0.
            var expItem =DB.ItemDB.GetItem(12);
            itemList.Add(expItem);
            var phyItem =DB.ItemDB.GetItem(1);
            itemList.Add(phyItem);
            container.m_itemList.numItems = itemList.Count;
        }
    }
}
