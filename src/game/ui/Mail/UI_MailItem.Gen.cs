/*
 * Typed view for one mail row. After base XML construction it caches one controller and seven
 * children, reading indices 0 through 6 in order, so every child up to index 6 gets a field.
 */
namespace game.ui.Mail
{
	public class UI_MailItem : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_isNotice;
		public FairyGUI.GLoader m_mailBox;
		public FairyGUI.GLoader m_maillImg;
		public FairyGUI.GTextField m_maillTitle;
		public FairyGUI.GTextField m_expirationDay;
		public FairyGUI.GTextField m_otherDays;
		public FairyGUI.GImage m_maillBg;
		public FairyGUI.GImage m_redPointImg;
		public const string URL = "ui://t22mpkrfhf7f8";

		public static UI_MailItem CreateInstance()
		{
			return (UI_MailItem)FairyGUI.UIPackage.CreateObject("Mail", "MailItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are indexed separately from children, so controller 0 and child 0 are
			// unrelated objects.
			m_isNotice = GetControllerAt(0);
			m_mailBox = (FairyGUI.GLoader)GetChildAt(0);
			m_maillImg = (FairyGUI.GLoader)GetChildAt(1);
			m_maillTitle = (FairyGUI.GTextField)GetChildAt(2);
			m_expirationDay = (FairyGUI.GTextField)GetChildAt(3);
			m_otherDays = (FairyGUI.GTextField)GetChildAt(4);
			// The two images come last, at indices 5 and 6, after the loaders and text fields.
			m_maillBg = (FairyGUI.GImage)GetChildAt(5);
			m_redPointImg = (FairyGUI.GImage)GetChildAt(6);
		}
	}
}
