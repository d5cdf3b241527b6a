/*
 * Lets the player choose how many units of a bag item to synthesise into another item, then sends
 * that choice to the server. OnOpen takes the ItemModel, and InitCompountView reads its config to
 * find the target item and the most units the stack allows. It then fills the preview, and
 * SetNumBtn wires the six stepper buttons. Those handlers keep initNum between 1 and amount and
 * redraw the "chosen/max" text. The confirm button sends the item's server id and initNum on the
 * hero or wing request, depending on the target's type, and closes the view.
 */
using FairyGUI;
using com.fentavan.mvc;
using Script.game.constant;
using game.ui.Bag;
using game.constant;
using game.fairy;
using game.model;
using game.protocol;
using game.tab;
using Script.game.utils;

namespace game
{
    public class CompountView : FairyBaseView<UI_CompountView, object, object>
    {
        public static readonly string Name = typeof(CompountView).FullName;

        /// <summary>
        /// Bag entry passed to OnOpen; its config picks the target item and its server id is sent
        /// with the request.
        /// </summary>
        private ItemModel info;

        private int initNum; //当前选择的合成数量

        private int amount; //可合成的数量

        /// <summary>
        /// Config of the item the synthesis produces; its type 4 selects the hero request and the
        /// integer form of the preview icon.
        /// </summary>
        private ItemBean targetItem;

        public CompountView()
        {
            resPath = "ui/Bag";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            BagBinder.BindAll();
            InitContainer(UI_CompountView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param)
        {
            // The open parameter must be an ItemModel, or this cast throws.
            info = (ItemModel) param;
            InitCompountView();
            OnClick(container.m_closeBtn.onClick, CloseView);
            OnClick(container.m_compountBtn.onClick, Compount);
        }

        private void Compount(EventContext context)
        {
            // Type 4 targets go through HeroSynthesis and every other type through WingSynthesis,
            // both with the chosen count.
            if (targetItem.type == 4)
            {
                SocketRequests.HeroSynthesis(info.serverData.id, initNum);
            }
            else
            {
                SocketRequests.WingSynthesis(info.serverData.id, initNum);
            }

            Close();
        }

        private void InitCompountView()
        {
            ItemBean itemData = info.ItemConfig;
            proto.BagItemStruct itemStruct = info.serverData;
            // Type 5 and type 6 configs keep the target id and the per-unit cost in different
            // params, and integer division floors the result. For example, type 5 with 25 owned
            // and effect_param2 of 10 gives 2.
            if (info.ItemConfig.type == 5)
            {
                targetItem = TableManager.GetItemData(info.ItemConfig.effect_param3);
                amount = itemStruct.itemAmount / itemData.effect_param2;
            }
            else if (info.ItemConfig.type == 6)
            {
                targetItem = TableManager.GetItemData(info.ItemConfig.effect_param2);
                amount = itemStruct.itemAmount / itemData.effect_param1;
            }

            if (targetItem.type == 4)
            {
                UICommonUtils.SetAwardItem(container.m_item, targetItem.id, 0);
            }
            else
            {
                UICommonUtils.SetAwardItem(container.m_item, targetItem.id, "");
            }
            container.m_name.text = ColorQualityUtils.GetStrByQuality(targetItem.quality, targetItem.name);
            container.m_descText.SetVar("value", amount.ToString()).FlushVars();
            // The handlers read the amount field, not this parameter, so the field must already be
            // set here, as it is above.
            SetNumBtn(container.m_minBtn, container.m_subTen, container.m_subBtn, container.m_addBtn, container.m_addTenBtn,
                container.m_maxBtn, container.m_countNumText, amount);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        public void SetNumBtn(GButton minBtn, GButton subTenBtn, GButton subBtn, GButton addBtn, GButton addTenBtn,
            GButton maxBtn, GTextField text, int amount)
        {
            // When not even one unit can be made, the stepper handlers are not registered and the
            // text shows "0/0".
            if (amount >= 1)
            {
                //初始值
                initNum = 1;
                //点击最小值
                OnClick(minBtn.onClick, SetMin);
                //点击-
                OnClick(subBtn.onClick, SetSub);
                //点击-10
                OnClick(subTenBtn.onClick, SetSubTen);
                //点击+
                OnClick(addBtn.onClick, SetAdd);
                //点击+10
                OnClick(addTenBtn.onClick, SetAddTen);
                //点击最大值
                OnClick(maxBtn.onClick, SetMax);
                SetText();
            }
            else
            {
                initNum = 0;
                text.text = "0/0";
            }

        }

        private void SetMax(EventContext context)
        {
            initNum = amount;

            SetText();
        }

        private void SetAddTen(EventContext context)
        {
            // Clamps at the maximum: with initNum 7 and amount 15, +10 would give 17, so the value
            // becomes 15.
            if (initNum + 10 <= amount)
            {
                initNum += 10;
            }
            else
            {
                initNum = amount;
            }

            SetText();
        }

        private void SetAdd(EventContext context)
        {
            if (initNum + 1 <= amount)
            {
                initNum += 1;
            }
            else
            {
                initNum = amount;
            }

            SetText();
        }

        private void SetSubTen(EventContext context)
        {
            // Clamps at 1: with initNum 4, -10 would give -6, so the value becomes 1.
            if (initNum - 10 >= 1)
            {
                initNum -= 10;
            }
            else
            {
                initNum = 1;
            }

            SetText();
        }

        private void SetSub(EventContext context)
        {
            if (initNum - 1 >= 1)
            {
                initNum -= 1;
            }
            else
            {
                initNum = 1;
            }

            SetText();
        }

        private void SetMin(EventContext context)
        {
            initNum = 1;
            SetText();
        }

        private void SetText()
        {
            // Redraws the counter as "chosen/max", for example "7/15".
            container.m_countNumText.text = initNum + "/" + amount;
        }
    }
}
