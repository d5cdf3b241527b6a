/*
 * Displays the mobile registration screen from the Register UI package. Init registers the
 * package's component bindings, creates and installs the view, and then wires its two text and
 * button controls. The enroll button only opens a message popup, and the user-registration text is
 * hooked to a handler with an empty body, so no registration request is ever sent.
 */
namespace game.module.register
{
    using com.fentavan.mvc;
    using FairyGUI;
    using game.fairy;
    using game.ui.Register;

    public class MobileRegisterView : FairyBaseView<UI_MobileRegisterView, object, object>
    {
        public static readonly string Name = typeof(MobileRegisterView).FullName;

        public MobileRegisterView()
        {
            base.resPath = "ui/Register";
        }

        public override void Init()
        {
            // Bindings are registered before CreateInstance so the created instance can use the
            // package's generated component types.
            RegisterBinder.BindAll();
            this.InitContainer(UI_MobileRegisterView.CreateInstance());
            this.BtnOnClick();
        }

        private void BtnOnClick()
        {
            base.container.m_enrollBtn.onClick.Add(new EventCallback0(this.MobileRegister));
            base.container.m_userRegisterText.onClick.Add(new EventCallback0(this.OpenUserRegister));
        }

        private void OpenUserRegister()
        {
        }

        private void MobileRegister()
        {
            Mvc.Open(MessagePopupView.Name, "手机注册暂未开放！");
        }
    }
}
