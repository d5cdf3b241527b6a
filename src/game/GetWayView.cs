/*
 * Shows where an item can be obtained. OnOpen takes an ItemGetWayViewArg, looks up the item by
 * tid, and fills in the description, icon, name and owned count. The list length comes from
 * funList, and FunRender fills each row and stores its skip value on the row's button. Clicking
 * that button jumps to the view for that value and passes on the caller's view name saved in
 * OnOpen. The container that OnOpen fills is created in Init.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using game.ui.ItemGetWay;
using Newtonsoft.Json;
using FairyGUI;
using game.ui;
using game.ui.Common;
using game.tab;
using com.fentavan.mvc;

namespace game
{
    /// <summary>
    /// Holds the item tid and the name of the view that opened the popup; OnOpen stores the name
    /// for the jump call.
    /// </summary>
    public class ItemGetWayViewArg
    {
        public int tid;

        public string selfViewName;

        public ItemGetWayViewArg(int tid, string selfViewName)
        {
            this.tid = tid;
            this.selfViewName = selfViewName;
        }
    }

	public class ItemGetWayView : game.fairy.FairyBaseView<UI_ItemGetWayView, object, object>
    {
        public static readonly string Name = typeof(ItemGetWayView).FullName;

        

        /// <summary>
        /// Rows of the way list; this is replaced by the item's channel list only when the item's
        /// source is 1 and that list is non-empty.
        /// </summary>
        private List<XQItemChanneBean> funList = new List<XQItemChanneBean>();

        private string viewName = "";
        

        public ItemGetWayView()
        {
            resPath = "ui/ItemGetWay";
            this.layer = MvcConst.Top_Layer;
            this.lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            // 初始化数据绑定
            ItemGetWayBinder.BindAll();
            // 赋值容器
            InitContainer(UI_ItemGetWayView.CreateInstance());  
            // Dark mask at 0.8 opacity covering a 750x1334 area; clicking it closes the view.
            this.showBgMaskCanClose(0.8f, 0, 0, 750, 1334); 

            container.m_funList.itemRenderer = FunRender;                  
        }

        void FunRender(int index, GObject item)
        {
            XQItemChanneBean data = funList[index];

            UI_Item cell = item.Cast<UI_Item>();
            cell.m_content.text = data.txt;
            // The button's data keeps the skip value, which OnClickGoBtn turns into a view id.
            cell.m_goBtn.data = data.skip;
            cell.m_goBtn.onClick.Add(OnClickGoBtn);
        }

        void OnClickGoBtn(EventContext context)
        {
            ViewControlUtils.JumpToView(Convert.ToInt32(((GObject)context.sender).data), null, viewName);
        }


        public override void OnOpen(object param)
        {
            var arg = (ItemGetWayViewArg)param;
            int tid = arg.tid;
            viewName = arg.selfViewName;

            //获取道具表
            XQItemBean item = TableManager.GetXQItemData(tid);

            // An unknown tid closes the view and stops here, because the lines below read fields
            // of the item.
            if (item == null)
            {
                Close();
                return;
            }

            if (item.source != 1)
            {
                Close();
            }

            if (item.source == 1)
            {
                if (item.channe != null && item.channe.Count > 0)
                {
                    funList = item.channe;
                }
     
            }


             container.m_itemDescribe .text = item.desc;
         
            // Setting numItems makes the list call FunRender once for each index below
            // funList.Count.
            container.m_funList.numItems = funList.Count;
            //物品名称和icon
            NewItemModel newItem = new NewItemModel();
            newItem.SetItemLocalData(tid, 0);

            UICommonUtils.SetNewItemIcon(container.m_item, newItem);
            UI_ItemIcon itemIconCell = container.m_item.Cast<UI_ItemIcon>();
            // Hides the count badge on the icon, since the owned count is shown as text below.
            itemIconCell.m_numBg.visible = itemIconCell.m_num.visible = false;
            container.m_itemName.text = newItem.name;

            container.m_haveNumText.text = String.Format("拥有：{0}", DB.ItemDB.GetCountByTid(tid));

        }





    }
}
