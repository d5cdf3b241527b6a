/*
 * Tip popup in the equipment making flow. Cancel just closes it. Arrange closes it, closes
 * EquipMakeView and opens EquipBagView. OnOpen shows the background mask, and OnClose calls
 * showBgMask with the same settings.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.ui.EquipMake;

namespace game
{

    public class EquipMakeBagTipView : FairyBaseView<UI_EquipMakeBagTipView, object, object>
    {
        public new static readonly string Name = typeof(EquipMakeBagTipView).FullName;

        public EquipMakeBagTipView()
        {
            resPath = "ui/EquipMake";
            layer   = MvcConst.Main_Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            EquipMakeBinder.BindAll();

            InitContainer(UI_EquipMakeBagTipView.CreateInstance());
            container.m_cancelBtn.onClick.Add(OnBack);
            container.m_arrangeBtn.onClick.Add(OnArrange);
        }

        public override void OnClose()
        {
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param)
        {
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        private void OnBack(EventContext context)
        { 
            Close();
        }

        private void OnArrange(EventContext context)
        {
            // This popup closes before the making view is closed and the bag view is opened.
            Close();
            Mvc.Close(EquipMakeView.Name, false);
            Mvc.Open(EquipBagView.Name);
        }
    }
}
