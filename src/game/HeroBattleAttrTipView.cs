/*
 * Shows a static tip window from the ui/Hero package on the windows layer. It ignores its open
 * parameter and closes on any click on its content.
 */
using com.fentavan.mvc;
using game.fairy;
using game.ui.Hero;

namespace game
{
    public class HeroBattleAttrTipView : FairyBaseView<UI_BattleAttrTipView, object, object>
    {
        public static readonly string Name = typeof(HeroBattleAttrTipView).FullName;

        public HeroBattleAttrTipView()
        {
            resPath = "ui/Hero";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            InitContainer(UI_BattleAttrTipView.CreateInstance());
        }

        public override void OnOpen(object param)
        {
            base.OnOpen(param);
            // The click is bound on the whole container, so a tap anywhere on the tip dismisses
            // it.
            OnClick(container.onClick, OnClickContainer);
        }

        private void OnClickContainer(FairyGUI.EventContext context)
        {
            Close();
        }
    }
}
