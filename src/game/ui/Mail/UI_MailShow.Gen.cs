/*
 * Detail panel for a single mail. After construction it caches text fields, a nested UI_ConText, a
 * list, two buttons and an image from fixed indices.
 */
namespace game.ui.Mail
{
	public class UI_MailShow : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_mailTitleText;
		public UI_ConText m_contentText;
		public FairyGUI.GTextField m_addresserText;
		public FairyGUI.GTextField m_deleteTimeText;
		public FairyGUI.GList m_awardList;
		public FairyGUI.GButton m_confirmBtn;
		public FairyGUI.GImage m_alreadyDrawImg;
		public FairyGUI.GButton m_closeBtn;
		public const string URL = "ui://t22mpkrfpjn79";

		public static UI_MailShow CreateInstance()
		{
			return (UI_MailShow)FairyGUI.UIPackage.CreateObject("Mail", "MailShow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 to 2, 4 and 5 are left unnamed.
			m_mailTitleText = (FairyGUI.GTextField)GetChildAt(3);
			// This cast needs MailBinder.BindAll to have run first; otherwise child 6 is built as
			// a plain GComponent and the cast to UI_ConText throws.
			m_contentText = (UI_ConText)GetChildAt(6);
			m_addresserText = (FairyGUI.GTextField)GetChildAt(7);
			m_deleteTimeText = (FairyGUI.GTextField)GetChildAt(8);
			m_awardList = (FairyGUI.GList)GetChildAt(9);
			m_confirmBtn = (FairyGUI.GButton)GetChildAt(10);
			m_alreadyDrawImg = (FairyGUI.GImage)GetChildAt(11);
			m_closeBtn = (FairyGUI.GButton)GetChildAt(12);
		}
	}
}
