/*
 * Lets the player pick one reward from a box item and choose how many boxes to open for it. OnOpen
 * reads the box's table data, builds itemList from its awards and sets the slider's maximum.
 * Tapping a list entry stores selectItemModel, enables the slider and shows its details, while the
 * step buttons and slider keep the amount between 1 and that maximum. The get button sends the
 * open request, and the S_OpenBox reply closes the view. Holding an entry for 500 ms opens an
 * equipment or item detail popup, and releasing on the view closes it.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.fairy;
using game.model;
using game.module.EquipFitter;
using game.protocol;
using game.tab;
using game.ui.ItemBag;
using System;
using System.Collections.Generic;
using UnityEngine;



namespace game
{
    public class ItemSelectView : FairyBaseView<UI_ItemSelectView, object, object>
    {
        public new static readonly string Name = typeof(ItemSelectView).FullName;

        /// <summary>
        /// The box item passed to OnOpen; its tid is sent with every open request and its count
        /// bounds the slider.
        /// </summary>
        private NewItemModel itemBoxModel;

        /// <summary>
        /// Reward choices built from the box's award table in OnOpen, indexed the same way as the
        /// m_itemList rows.
        /// </summary>
        private List<NewItemModel> itemList = new List<NewItemModel>();

        /// <summary>
        /// The chosen reward; it stays null until OnClickItem runs, which is why RefreshNum checks
        /// it.
        /// </summary>
        private NewItemModel selectItemModel;

        /// <summary>
        /// Id of the pending long-press timer, shared by OnTouchBeginItem, which starts it, and
        /// OnTouchEndView, which clears it so a release before 500 ms opens no popup.
        /// </summary>
        private int onTouchTick;

        public ItemSelectView()
        {
            resPath = FairyResPathConst.ItemBag;
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            ItemBagBinder.BindAll();
            InitContainer(UI_ItemSelectView.CreateInstance());
            showBgMask();
            container.m_itemList.itemRenderer = ItemRender;
            container.m_itemList.onClickItem.Add(OnClickItem);
            container.m_numSlider.onChanged.Add(OnChangedNum);
            container.m_addBtn.onClick.Add(OnClickAddBtn);
            container.m_maxBtn.onClick.Add(OnClickMaxBtn);
            container.m_subBtn.onClick.Add(OnClickSubBtn);
            container.m_minBtn.onClick.Add(OnClickMinBtn);
            container.m_getBtn.onClick.Add(OnClickGetBtn);
            container.m_cancelBtn.onClick.Add(Close);
            container.onTouchEnd.Add(OnTouchEndView);
            container.m_equipIcon.onTouchBegin.Add(OnTouchBeginEquip);
            
            // The server's S_OpenBox reply closes this view, so a successful open ends the
            // selection.
            onCmd(CmdConst.S_OpenBox, S_OpenBox);
        }

        private void OnTouchBeginEquip(EventContext context)
        {
            // Converts the icon's world position into root UI coordinates so the detail popup can
            // be placed beside it.
            var globalPos = UIManager.instance.Root.WorldToLocal(container.m_equipIcon.displayObject.gameObject.transform.position);

            // Only selected rewards of type 3 get an equipment detail popup, and the equipment
            // model is built from local table data for the tid.
            if (selectItemModel.type == 3)
            {

                var equipModel = new NewEquipModel().SetEquipLocalData(selectItemModel.tid);
                Mvc.Open(EquipDetailView.Name, new EquipFitterPopupView.Arg
                {
                    data = equipModel,
                    pos = globalPos
                });
            }
        }

        private void OnTouchEndView(EventContext context)
        {
            // Ends any long-press: both detail popups are closed and the pending timer is cleared,
            // whichever touch started it.
            Mvc.Close(ItemInfoPopupView.Name, false);
            Mvc.Close(EquipDetailView.Name, false);

            Script.core.u3d.tick.UnityTick.timer.ClearTimer(onTouchTick);
        }

        private void S_OpenBox(object data)
        {
            Close();
        }

        private void OnClickGetBtn(EventContext context)
        {
            // m_type was set in OnOpen from the box's outType. Index 0 (outType 2) sends OpenBox
            // and index 1 (outType 3) sends OpenBoxEquip, with the slider value as the number of
            // boxes.
            if (container.m_type.selectedIndex == 0)
            {
                SocketRequests.OpenBox(itemBoxModel.tid, Convert.ToInt32(container.m_numSlider.value), selectItemModel.tid);
            }
            else
            {
                SocketRequests.OpenBoxEquip(itemBoxModel.tid, Convert.ToInt32(container.m_numSlider.value), selectItemModel.tid);
            }
        }

        private void OnClickMinBtn(EventContext context)
        {
            // m_c1 index 0 means no reward has been chosen yet (OnClickItem switches it to 1), so
            // every amount button shows a message and returns in that state.
            if (container.m_c1.selectedIndex == 0)
            {
                Mvc.Open(MessagePopupView.Name, "请先选中物品");
                return;
            }

            container.m_numSlider.value = 1;
            RefreshNum();
        }

        private void OnClickSubBtn(EventContext context)
        {
            if (container.m_c1.selectedIndex == 0)
            {
                Mvc.Open(MessagePopupView.Name, "请先选中物品");
                return;
            }

            // Stepping down stops at 1, the smallest amount to open.
            if (container.m_numSlider.value <= 1)
            {
                container.m_numSlider.value = 1;
            }
            else
            {
                container.m_numSlider.value--;
            }
            RefreshNum();
        }

        private void OnClickMaxBtn(EventContext context)
        {
            if (container.m_c1.selectedIndex == 0)
            {
                Mvc.Open(MessagePopupView.Name, "请先选中物品");
                return;
            }
            container.m_numSlider.value = container.m_numSlider.max;
            RefreshNum();
        }

        private void OnClickAddBtn(EventContext context)
        {
            if (container.m_c1.selectedIndex == 0)
            {
                Mvc.Open(MessagePopupView.Name, "请先选中物品");
                return;
            }

            // Stepping up stops at the slider's maximum set in OnOpen.
            if (container.m_numSlider.value >= container.m_numSlider.max)
            {
                container.m_numSlider.value = container.m_numSlider.max;
            }
            else
            {
                container.m_numSlider.value++;
            }



            RefreshNum();
        }

        private void OnChangedNum(EventContext context)
        {
            // Dragging the slider to 0 is pulled back to 1 before the total is redrawn.
            if (container.m_numSlider.value < 1)
            {
                container.m_numSlider.value = 1;
            }

            RefreshNum();
        }

        private void RefreshNum()
        {
            if (selectItemModel != null)
            {
                // Shows the total received: the reward's per-box count times the amount, so a
                // count of 5 and an amount of 3 gives 15.
                container.m_getNum.text = string.Format("获得{0}个", selectItemModel.count * container.m_numSlider.value);
            }
        }

        private void OnClickItem(EventContext context)
        {
            GameLog.WenDebug("选中的下标：" + container.m_itemList.selectedIndex);

            container.m_numSlider.enabled = true;
            // The list's selected index maps directly into itemList because ItemRender draws row i
            // from itemList[i].
            selectItemModel = itemList[container.m_itemList.selectedIndex];
            // Each new selection resets the amount to 1, which matches the single-box total
            // written just below.
            container.m_numSlider.value = 1;

            UICommonUtils.SetNewItemIcon(container.m_itemIcon, selectItemModel, -1L, true);
            container.m_itemName.text = selectItemModel.name;
            container.m_currentHasNum.text = string.Format("当前持有{0}个", DB.ItemDB.GetCountByTid(selectItemModel.tid));
            container.m_getNum.text = string.Format("获得{0}个", selectItemModel.count);

            container.m_c1.selectedIndex = 1;

            // Equipment rewards (type 3) also get an equipment icon built from local table data.
            if (selectItemModel.type == 3)
            {
                var equipModel = new NewEquipModel().SetEquipLocalData(selectItemModel.tid);
                UICommonUtils.SetNewEquipIcon(container.m_equipIcon, equipModel, true, true);
            }
        }

        //渲染
        private void ItemRender(int index, GObject item)
        {
            UI_SelectItem ui = FairyILRObject.Cast<UI_SelectItem>(item);
            var model = itemList[index];
            UICommonUtils.SetRewardItem(ui.m_item, model, true);
            ui.data = model;
            // Each rendered row stores its model in data so OnTouchBeginItem can read it back from
            // the sender.
            ui.onTouchBegin.Add(OnTouchBeginItem);
        }

        private void OnTouchBeginItem(EventContext context)
        {
            GObject ui = (GObject)context.sender;
            NewItemModel itemModel = (NewItemModel)((GObject)context.sender).data;
            if (itemModel.type == 3)
            {
                var pos = UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position);

                // DoLoop with a 500 ms interval acts as a one-shot delay here because the callback
                // clears its own timer first; if the touch ends sooner, OnTouchEndView clears it
                // and nothing opens. Type 3 rewards open the equipment detail, placed using the
                // row's position at touch start.
                onTouchTick = Script.core.u3d.tick.UnityTick.timer.DoLoop(500, () =>
                {
                    Script.core.u3d.tick.UnityTick.timer.ClearTimer(onTouchTick);
                    var equipModel = new NewEquipModel().SetEquipLocalData(itemModel.tid);

                    Mvc.Open(EquipDetailView.Name, new EquipFitterPopupView.Arg
                    {
                        data = equipModel,
                        pos = pos
                    });
                }, onTouchTick);
            }
            else
            {
                onTouchTick = Script.core.u3d.tick.UnityTick.timer.DoLoop(500, () =>
                {
                    Script.core.u3d.tick.UnityTick.timer.ClearTimer(onTouchTick);
                    // Other rewards open ItemInfoPopupView, whose OnOpen places the popup relative
                    // to this row's position.
                    var globalPos = UIManager.instance.Root.WorldToLocal(ui.displayObject.gameObject.transform.position);
                    ItemInfoArg itemInfoArg = new ItemInfoArg(itemModel, globalPos);
                    Mvc.Open(ItemInfoPopupView.Name, itemInfoArg);
                }, onTouchTick);
            }
        }

        public override void OnOpen(object param)
        {
            itemBoxModel = (NewItemModel)param;

            // Resets the amount and locks the slider until a reward is chosen, since OnClickItem
            // re-enables it.
            container.m_numSlider.value = 1;

            container.m_numSlider.enabled = false;

            XQItemBean data = TableManager.GetXQItemData(itemBoxModel.tid);
            // Rewards are listed only when the item's effect is 1 and its box data exists with
            // type 2 and an award list; otherwise no rewards are added.
            if (data.effect == 1)
            {
                ItemBoxBean itemBoxBean = TableManager.GetItemBoxData(data.effect_param1);
                if (itemBoxBean != null && itemBoxBean.type == 2 && itemBoxBean.award != null)
                {
                    // outType 2 lets every held box be opened at once, while outType 3 caps the
                    // amount at 10, so 25 held boxes give a maximum of 10. Other outType values
                    // leave m_type and the maximum unchanged.
                    if (itemBoxBean.outType == 2)
                    {
                        container.m_type.selectedIndex = 0;
                        container.m_numSlider.max = itemBoxModel.count;
                    }
                    else if (itemBoxBean.outType == 3)
                    {
                        container.m_type.selectedIndex = 1;

                        if (itemBoxModel.count > 10)
                        {
                            container.m_numSlider.max = 10;

                        }
                        else
                        {
                            container.m_numSlider.max = itemBoxModel.count;
                        }
                    }


                    for (int i = 0; i < itemBoxBean.award.Count; i++)
                    {
                        NewItemModel itemModel = new NewItemModel().SetItemLocalData(itemBoxBean.award[i].id, itemBoxBean.award[i].count);
                        itemList.Add(itemModel);
                    }
                }
            }

            // Setting numItems makes the list call ItemRender once per entry in itemList.
            container.m_itemList.numItems = itemList.Count;
        }
    }
}
