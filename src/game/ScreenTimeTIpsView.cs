/*
 * Shows a tip text on the top layer that closes itself after 1500 ms; when GameConfig.isScreenTime
 * is false or param is null, Close is called on opening.
 */
namespace game
{
    using com.fentavan.mvc;
    using FairyGUI;
    using game.fairy;
    using game.ui.MessagePopup;
    using Script.core.u3d.tick;


    public class ScreenTimeTIpsView : FairyBaseView<UI_ScreenTimeTIpsView, object, object>
    {
        public static readonly string Name = typeof(ScreenTimeTIpsView).FullName;

        public ScreenTimeTIpsView() : base()
        {
            this.resPath = $"ui/MessagePopup";
            this.layer = MvcConst.Top_Layer;
            this.lv = MvcConst.View_Lv_3;
        }

        public override void Init()
        {
            // Uses the MessagePopup package binder, matching the shared resPath with
            // MessagePopupView.
            MessagePopupBinder.BindAll();
            this.InitContainer(UI_ScreenTimeTIpsView.CreateInstance());
        }

        public override void OnOpen(object param)
        {
            if (!GameConfig.isScreenTime)
            {
                this.Close();
            }

            if (param == null)
            {
                this.Close();
                return;
            }

            // param is shown through ToString, so any non-null object can be passed.
            this.container.m_content.text = param.ToString();
            //处理屏蔽机制
            UnityTick.timer.DoOnce(1500, this.Close, 0);
        }
    }
}
