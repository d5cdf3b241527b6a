/*
 * Registers a creator with FairyGUI's UIObjectFactory for each of the Register package's component
 * classes, keyed by that class's URL constant. When the package then builds an item with one of
 * these URLs, it creates the matching class instead of a plain component. Each creator makes a new
 * instance and returns it through FairyILRObject.Collect. BindAll has to run before any of these
 * items is created from the package, so that the objects are built as the registered classes.
 */
using FairyGUI;
using XLua;

namespace game.ui.Register
{
	/// <summary>
	/// 注册界面所关联的绑定类
	/// </summary>
	public class RegisterBinder
	{
		/// <summary>
		/// Registers 27 URL-to-creator pairs. Their order does not matter, because each call is
		/// keyed by its own type's URL constant and none of the creators depends on another.
		/// </summary>
		public static void BindAll()
		{
		    // The lambda runs each time the factory builds this item, so every built object gets
		    // its own fresh instance rather than a shared one.
		    UIObjectFactory.SetPackageItemExtension(UI_UserHintView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_UserHintView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_RegisterMainView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_RegisterMainView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_NoticeView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_NoticeView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_UserAgreementView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_UserAgreementView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_UserAgreementText.URL, () =>
            {
				return FairyILRObject.Collect(new UI_UserAgreementText());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_UserPrivacyText.URL, () =>
            {
				return FairyILRObject.Collect(new UI_UserPrivacyText());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_SystemPromptView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_SystemPromptView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_MobileRegisterView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_MobileRegisterView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_ForgetPasswordView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_ForgetPasswordView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_confirmBtn.URL, () =>
            {
				return FairyILRObject.Collect(new UI_confirmBtn());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_LoginTipsView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_LoginTipsView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_SDKView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_SDKView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_CreateRoleView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_CreateRoleView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_ServerSelectVIew.URL, () =>
            {
				return FairyILRObject.Collect(new UI_ServerSelectVIew());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_serverBtn.URL, () =>
            {
				return FairyILRObject.Collect(new UI_serverBtn());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_severItem.URL, () =>
            {
				return FairyILRObject.Collect(new UI_severItem());
            });
		    // The combo box popup and item are registered like the views. The factory also uses a
		    // registered creator when a matching item is built as a child inside another
		    // component, not only for top-level views.
		    UIObjectFactory.SetPackageItemExtension(UI_LoginUserNameComboBox_popup.URL, () =>
            {
				return FairyILRObject.Collect(new UI_LoginUserNameComboBox_popup());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_LoginUserNameComboBox_item.URL, () =>
            {
				return FairyILRObject.Collect(new UI_LoginUserNameComboBox_item());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_LoginHintView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_LoginHintView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_ServerAffirmView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_ServerAffirmView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_UserRegisterView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_UserRegisterView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_NonageHintView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_NonageHintView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_NonageHint2View.URL, () =>
            {
				return FairyILRObject.Collect(new UI_NonageHint2View());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_LogInView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_LogInView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_RealNameView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_RealNameView());
            });
		    UIObjectFactory.SetPackageItemExtension(UI_NoticeText.URL, () =>
            {
				return FairyILRObject.Collect(new UI_NoticeText());
            });
		    // Adding a new component class to this package means adding another call of this form;
		    // otherwise objects for its URL are not built as that class.
		    UIObjectFactory.SetPackageItemExtension(UI_RegisterView.URL, () =>
            {
				return FairyILRObject.Collect(new UI_RegisterView());
            });
		}
	}
}
