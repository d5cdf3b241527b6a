/*
 * A popup for buying extra equipment bag slots with an item. Init wires the buttons and the slider
 * and must run before OnOpen, which reads sundry row 1 into cfg and sets the slider range. Every
 * displayed number comes from the slider value times cfg.buy_bag for slots, or times
 * Bag_price[0].count for cost. Confirm checks the player's stock of that price item before sending
 * the purchase request.
 */
using game.protocol;
using game.tab;
using game.ui.Common2;
using game.ui.EquipBag;
using com.fentavan.mvc;
namespace game
{
    public class EquipAddBagGridView : fairy.FairyBaseView<UI_AddBagGridView, object, object>
    {
        ASundryBean cfg;
        public static readonly string Name = typeof(EquipAddBagGridView).FullName;
        private UI_IntensifyBtn btn; 
        public EquipAddBagGridView()
        {
            resPath = "ui/EquipBag";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Main_Top_Layer;
        }

        public override void Init()
        {
            EquipBagBinder.BindAll();
            InitContainer(UI_AddBagGridView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            // The typed cast gives access to the confirm button's icon and m_num cost label, which
            // RefreshNumText and OnOpen update.
            btn = FairyILRObject.Cast<UI_IntensifyBtn>(container.m_confrimBtn);
            container.m_addBtn.onClick.Add(OnClickAddBtn);
            container.m_subBtn.onClick.Add(OnClickSubBtn);
            container.m_minBtn.onClick.Add(OnClickMinBtn);
            container.m_maxBtn.onClick.Add(OnClickMaxBtn);
            container.m_confrimBtn.onClick.Add(OnClickConfrimBtn);
            container.m_numSlider.onChanged.Add(OnChangedValue);
            container.m_closeBtn.onClick.Add(Close);
        }

        // 最大值按钮事件
        void OnClickMaxBtn(FairyGUI.EventContext context)
        {
            container.m_numSlider.value = container.m_numSlider.max;
            RefreshNumText();
        }

        // 最小值按钮事件
        void OnClickMinBtn(FairyGUI.EventContext context)
        {
            container.m_numSlider.value = 1;
            RefreshNumText();
        }
        void OnChangedValue(FairyGUI.EventContext context)
        {
            RefreshNumText();
        }

        // 确定
        void OnClickConfrimBtn(FairyGUI.EventContext context)
        {
            // The slider value is a float, so the slot count is rounded to an int. For example, a
            // value of 3 with buy_bag 5 sends 15.
            int vale = System.Convert.ToInt32(container.m_numSlider.value * cfg.buy_bag);
            // Only the first price entry is checked. If the held count is below the total cost, a
            // shortage popup names the item, and no request is sent.
            if (container.m_numSlider.value * cfg.Bag_price[0].count > DB.ItemDB.GetCountByTid(cfg.Bag_price[0].id))
            {
                var itemcfg = TableManager.GetXQItemData(cfg.Bag_price[0].id);
                if (itemcfg != null)
                {
                    Mvc.Open(MessagePopupView.Name, itemcfg.name + "不足。");
                }
                return;
            }

            SocketRequests.AddBagGridNum(1, 2, vale);
        }

        void OnClickSubBtn(FairyGUI.EventContext context)
        {
            // Stepping down never goes below 1, the slider's minimum.
            if (container.m_numSlider.value - 1 <= 1)
                container.m_numSlider.value = 1;
            else
                container.m_numSlider.value -= 1;

            RefreshNumText();
        }

        void RefreshNumText()
        {
            container.m_addNum.text = string.Format("+{0}", container.m_numSlider.value * cfg.buy_bag);
            container.m_sumNum.text = string.Format("{0}/{1}", DB.NewEquipDB.BagGridCount + container.m_numSlider.value * cfg.buy_bag, cfg.limit);

            container.m_content.text = string.Format("要增加{0}个装备持有上限吗？", container.m_numSlider.value * cfg.buy_bag);
            btn.m_num.text = string.Format("{0}", container.m_numSlider.value * cfg.Bag_price[0].count);
        }



        void OnClickAddBtn(FairyGUI.EventContext context)
        {
            // Stepping up is capped at the slider's max.
            if (container.m_numSlider.value + 1 >= container.m_numSlider.max)
                container.m_numSlider.value = container.m_numSlider.max;
            else
                container.m_numSlider.value += 1;

            RefreshNumText();
        }



        public override void OnOpen(object param)
        {
            cfg = TableManager.GetASundryData(1);

            btn.icon = UICommonUtils.GetItemIconUrl(cfg.Bag_price[0].id);
            container.m_sumNum.text = string.Format("{0}/{1}", DB.NewEquipDB.BagGridCount + cfg.buy_bag, cfg.limit);

            container.m_numSlider.min = 1;
            container.m_numSlider.value = 1;
            // Integer division keeps only whole purchases that fit under the limit. For example,
            // limit 100, 40 slots owned and buy_bag 5 give a max of 12.
            container.m_numSlider.max = (cfg.limit - DB.NewEquipDB.BagGridCount) / cfg.buy_bag;
            RefreshNumText();
        }
    }
}
