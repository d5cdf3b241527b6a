/*
 * Registers factories for four Mail package items, so FairyGUI builds these typed subclasses in
 * place of plain components.
 */
namespace game.ui.Mail
{
	public class MailBinder
	{
		public static void BindAll()
		{
            // UI_ConText must be registered because UI_MailShow casts one of its children to this
            // type while it is being constructed.
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ConText.URL, () =>
            {
                return new UI_ConText();
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_MailView.URL, () =>
            {
                return new UI_MailView();
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_MailItem.URL, () =>
            {
                return new UI_MailItem();
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_MailShow.URL, () =>
            {
                return new UI_MailShow();
            });
        }
	}
}
