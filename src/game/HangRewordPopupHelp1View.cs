/*
 * Help popup on the windows layer. Clicking anywhere on its container closes it.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.ui.HangRewordPopup;

namespace game
{
    public class HangRewordPopupHelp1View : FairyBaseView<UI_HangRewordPopupHelp1View, object, object>
    {
        public static readonly string Name = typeof(HangRewordPopupHelp1View).FullName;

        public HangRewordPopupHelp1View()
        {
            this.resPath = "ui/HangRewordPopup";
            this.layer = MvcConst.Windows_Layer;
            this.lv = MvcConst.View_Lv_2;
        }
         
        public override void Init()
        {
            HangRewordPopupBinder.BindAll();
            InitContainer(UI_HangRewordPopupHelp1View.CreateInstance());
        }

        public override void OnOpen(object param)
        {
            // The handler is attached to the whole container, not to a button, so any click on the
            // popup closes it.
            this.OnClick(container.onClick, OnCloseContainer);
        }

        private void OnCloseContainer(EventContext context)
        {
            Close();
        }
    }
}
