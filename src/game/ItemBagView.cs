/*
 * Shows the player's bag as a tabbed virtual list and sends taps on items to the matching box view
 * or server request. GetItemData splits the bag list from DB.ItemDB by item type into one list per
 * tab. RefreshList points _itemModels at the list for the current tab, sorts it and sets numItems
 * so ItemRender draws it. The view refreshes on open, on each tab change and on each
 * NC.ItemDB_Refresh message, which OnClose unsubscribes. A press held past a 500 delay opens the
 * item info popup and sets isOnTouch, so the click that ends the press does not also open a box.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.ui.ItemBag;
using game.ui.Shop;
using System.Collections.Generic;
using UnityEngine;
using game.tab;


namespace game
{
    public class ItemBagView : FairyBaseView<UI_ItemBagView, object, object>
    {
        public static readonly string Name = typeof(ItemBagView).FullName;
        private List<NewItemModel> allItemList = new List<NewItemModel>();
        /// <summary>
        /// Points at one of the other lists and holds no items of its own, so sorting it sorts that
        /// list in place.
        /// </summary>
        private List<NewItemModel> _itemModels = new List<NewItemModel>();
        private List<NewItemModel> currencyList = new List<NewItemModel>();
        private List<NewItemModel> intensifyList = new List<NewItemModel>();
        private List<NewItemModel> makeList = new List<NewItemModel>();
        private List<NewItemModel> consumablesList = new List<NewItemModel>();
        /// <summary>
        /// Timer id of the long-press loop, kept so OnTouchEnd can cancel a press that is released
        /// before the loop fires.
        /// </summary>
        private int onTouchTick;
        /// <summary>
        /// True from the moment a long press fires until a 200 delay after the touch ends.
        /// OnClickItem ignores clicks while it is set.
        /// </summary>
        private bool isOnTouch = false;
        public ItemBagView()
        {
            resPath = "ui/ItemBag";
            lv = MvcConst.View_Lv_1;
        }

        public override void Init()
        {
            ItemBagBinder.BindAll();
            InitContainer(UI_ItemBagView.CreateInstance());
            container.m_equipBtn.touchable = false;

            // The equip button stays untouchable until this one-shot timer, delayed by
            // GameConfig.timer, turns it back on.
            Script.core.u3d.tick.UnityTick.timer.DoOnce(GameConfig.timer, () => { container.m_equipBtn.touchable = true; }, 0);

            container.m_itemList.itemRenderer = ItemRender;
            container.m_itemList.SetVirtual();
            container.onTouchEnd.Add(OnTouchEnd);
            container.m_equipBtn.onClick.Add(OnClickEquipBtn);

            OnMvc(NC.ItemDB_Refresh, ItemDB_Refresh);
            container.m_tab.onChanged.Add(RefreshList);
        }
        public override void OnClose()
        {
            Mvc.Off(NC.ItemDB_Refresh, ItemDB_Refresh);
        }

        
        private void OnClickEquipBtn(EventContext context)
        {
            Close();
            Mvc.Open(EquipBagView.Name, null);
        }

        private void ItemDB_Refresh(object data)
        {
            GetItemData();
            RefreshList();
        }

        private void OnTouchEnd(EventContext context)
        {
            // Cancelling the pending long-press timer here means a short tap never opens the
            // popup.
            Script.core.u3d.tick.UnityTick.timer.ClearTimer(onTouchTick);
            Mvc.Close(ItemInfoPopupView.Name, false);
            // isOnTouch is cleared only after this delay, so the click that follows a long press
            // still sees it set and is ignored.
            Script.core.u3d.tick.UnityTick.timer.DoOnce(200, OnTouchTick, 0);
        }

        private void OnTouchTick()
        {
            isOnTouch = false;
        }

        private void ItemRender(int index, GObject item)
        {
            NewItemModel itemModel = _itemModels[index];
            UI_BagItemIcon icon = FairyILRObject.Cast<UI_BagItemIcon>(item);
            
            UICommonUtils.SetNewItemIcon(icon.m_item, itemModel,-1,false);
            // Item tid 3 shows DB.goldCurrency instead of the stack count.
            icon.m_num.text = itemModel.tid != 3 ? itemModel.count.ToString() : DB.goldCurrency.ToString();
            // The model is stored on the icon so OnClickItem and OnTouchBeginItem can read it back
            // from context.sender.
            icon.data = itemModel;
            icon.onClick.Add(OnClickItem);
            icon.onTouchBegin.Add(OnTouchBeginItem);
        }

        private Vector2 GetMousePosition()
        {
            return Vector2.zero;
        }

        private void OnTouchBeginItem(EventContext context)
        {
            GObject ui = (GObject)context.sender;
            NewItemModel itemModel = (NewItemModel)((GObject)context.sender).data;
            // The loop callback clears its own timer on its first run, so it fires once, after the
            // press has been held for 500.
            onTouchTick = Script.core.u3d.tick.UnityTick.timer.DoLoop(500, () => 
            {
                isOnTouch = true;
                Script.core.u3d.tick.UnityTick.timer.ClearTimer(onTouchTick);
                Vector2 pos = UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position, null);
                ItemInfoArg arg = new ItemInfoArg(itemModel, pos);
                ItemInfoView.Arg showarg = new ItemInfoView.Arg();
                showarg.pos = UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position, UnityEngine.GameObject.Find("Main Camera").GetComponent<UnityEngine.Camera>());
                showarg.model = itemModel;
                Mvc.Open(ItemInfoPopupView.Name, arg);
             }, onTouchTick);
        }

        private void OnClickItem(EventContext context)
        {
            if (isOnTouch)
            {
                return;
            }
            NewItemModel itemModel = (NewItemModel)((GObject)context.sender).data;
            var itemBean = TableManager.GetXQItemData(itemModel.tid);
            if (itemBean != null)
            {
                // Only items with effect 1 or 2 react to a tap. The box row found through
                // effect_param1 then picks the action.
                if (itemBean.effect==1 || itemBean.effect==2)
                {
                    ItemBoxBean itemBoxBean = TableManager.GetItemBoxData(itemBean.effect_param1);
                    if (itemBoxBean != null)
                    {
                        // Type 2 opens the hero picker for outType 1 and the item picker for any
                        // other outType. Type 1 opens the random hero view only for outType 1, and
                        // type 3 sends OpenBox at once.
                        if (itemBoxBean.type==2)
                        {
                            if (itemBoxBean.outType==1)
                            {
                                Mvc.Open(HeroSelectView.Name, itemModel);
                            }
                            else
                            {
                                Mvc.Open(ItemSelectView.Name, itemModel);
                            }
                        }else if (itemBoxBean.type == 1)
                        {
                            if (itemBoxBean.outType == 1)
                            {
                                Mvc.Open(HeroRandomBoxView.Name, itemModel);
                            }
                        }else if (itemBoxBean.type == 3)
                        {
                            SocketRequests.OpenBox(itemModel.tid,1,0);
                        }
                    }
                }
            }
        }

        public override void OnOpen(object param)
        {
            GetItemData();
            RefreshList();
            MessageManager.AddListenFunc("ItemBagViewListItem", ItemBagViewListItem);
        }

        private object ItemBagViewListItem(object arg)
        {
            return Game.Script.gameplay.Guide.GuiderHelper.GetListItem(container.m_itemList, arg);
        }

        private void RefreshList()
        {
            // A tab index outside 0 to 4 keeps the previously selected list.
            if (container.m_tab.selectedIndex == 0)
            {
                _itemModels = allItemList;
            }else if (container.m_tab.selectedIndex == 1)
            {
                _itemModels = currencyList;
            }else if (container.m_tab.selectedIndex == 2)
            {
                _itemModels = intensifyList;
            }else if (container.m_tab.selectedIndex == 3)
            {
                _itemModels = makeList;
            }else if (container.m_tab.selectedIndex == 4)
            {
                _itemModels = consumablesList;
            }
            _itemModels.Sort(Script.game.constant.SortConst.ItemBagSort);
            container.m_itemList.numItems = _itemModels.Count;
        }

        private void GetItemData()
        {
            allItemList = DB.ItemDB.GetBagItemList();
            // The sub-lists are cleared before refilling so repeated refreshes do not duplicate
            // entries. Items of types other than 1, 5, 7 and 2 appear only in the full list.
            currencyList.Clear();
            intensifyList.Clear();
            makeList.Clear();
            consumablesList.Clear();
            for (int i = 0; i < allItemList.Count; i++)
            {
                if (allItemList[i].type == 1)
                {
                    currencyList.Add(allItemList[i]);
                }else if (allItemList[i].type == 5)
                {
                    intensifyList.Add(allItemList[i]);
                }else if (allItemList[i].type == 7)
                {
                    makeList.Add(allItemList[i]);
                }else if (allItemList[i].type == 2)
                {
                    consumablesList.Add(allItemList[i]);
                }
            }
        }
    }
}
