/*
 * Sets up the forgot-password view from the ui/Register package: Init binds the package's
 * components, creates the container and calls an empty click-binding method.
 */
#region

using game.fairy;
using game.ui.Register;

#endregion

namespace game.module.register {
    public class ForgotPasswordView : FairyBaseView<UI_ForgetPasswordView, object, object> {
        public static readonly string Name = typeof(ForgotPasswordView).FullName;

        public ForgotPasswordView() {
            resPath = "ui/Register";
        }

        public override void Init() {
            RegisterBinder.BindAll();
            InitContainer(UI_RegisterMainView.CreateInstance());
            BtnOnCilck();
        }

        private void BtnOnCilck() {
        }
    }
}
