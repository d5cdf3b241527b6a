/*
 * Mail screen wrapper that, after construction from XML, caches a controller, two lists, three
 * buttons and two text fields.
 */
namespace game.ui.Mail
{
	public class UI_MailView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_isnotice;
		public FairyGUI.GList m_maillList;
		public FairyGUI.GButton m_deleteBtn;
		public FairyGUI.GButton m_getAllBtn;
		public FairyGUI.GButton m_closeBtn;
		public FairyGUI.GList m_noticeList;
		public FairyGUI.GTextField m_mailTips;
		public FairyGUI.GTextField m_noticeTips;
		public const string URL = "ui://t22mpkrfhf7f0";

		public static UI_MailView CreateInstance()
		{
			return (UI_MailView)FairyGUI.UIPackage.CreateObject("Mail", "MailView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is fetched apart from the child indices below.
			m_isnotice = GetControllerAt(0);
			m_maillList = (FairyGUI.GList)GetChildAt(4);
			m_deleteBtn = (FairyGUI.GButton)GetChildAt(5);
			m_getAllBtn = (FairyGUI.GButton)GetChildAt(6);
			m_closeBtn = (FairyGUI.GButton)GetChildAt(7);
			// Indices 0 to 3, 8 and 9 are skipped; if children shift in the package layout, each
			// index returns a different object.
			m_noticeList = (FairyGUI.GList)GetChildAt(10);
			m_mailTips = (FairyGUI.GTextField)GetChildAt(11);
			m_noticeTips = (FairyGUI.GTextField)GetChildAt(12);
		}
	}
}
