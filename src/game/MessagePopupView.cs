/*
 * Shows a short message on the top layer: OnOpen writes param's text and closes the view one
 * second later, and closes at once when param is null.
 */
namespace game
{
    using com.fentavan.mvc;
    using FairyGUI;
    using game.fairy;
    using game.ui.MessagePopup;
    using Script.core.u3d.tick;


    public class MessagePopupView : FairyBaseView<UI_MessagePopupView, object, object>
    {
        public static readonly string Name = typeof(MessagePopupView).FullName;

        private int tickID;

        public MessagePopupView() : base()
        {
            this.tickID = -1;
            this.resPath = $"ui/MessagePopup";
            this.layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            MessagePopupBinder.BindAll();
            InitContainer(UI_MessagePopupView.CreateInstance());
            // Touches pass through the popup to whatever lies beneath it.
            this.container.touchable = false;
        }

        public override void OnOpen(object param)
        {
            if (param == null)
            {
                this.Close();
                return;
            }

            container.m_content.text = param.ToString();
            this.tickID = UnityTick.timer.DoOnce(1000, this.Close, this.tickID);
        }
    }
}
