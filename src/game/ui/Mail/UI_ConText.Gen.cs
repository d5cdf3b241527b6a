/*
 * Component that wraps a single text field, cached from child 0 on construction; UI_MailShow holds
 * one as a child.
 */
namespace game.ui.Mail
{
	public class UI_ConText : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_contentText;
		public const string URL = "ui://t22mpkrfgmxkh";

		public static UI_ConText CreateInstance()
		{
			return (UI_ConText)FairyGUI.UIPackage.CreateObject("Mail", "ConText");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_contentText = (FairyGUI.GTextField)GetChildAt(0);
		}
	}
}
