/*
 * Task dialog wrapper that, after construction, caches two text fields, an award list and two
 * buttons from children 3, 6, 8, 9 and 10.
 */
namespace game.ui.MainTask
{
	public class UI_MainTaskView : FairyGUI.GComponent
	{
		public FairyGUI.GTextField m_mailTitleText;
		public FairyGUI.GTextField m_mainTaskDes;
		public FairyGUI.GList m_awardList;
		public FairyGUI.GButton m_confirmBtn;
		public FairyGUI.GButton m_closeBtn;
		public const string URL = "ui://tcdf7bqed4wm0";

		public static UI_MainTaskView CreateInstance()
		{
			// The cast succeeds only if a factory for URL was registered with UIObjectFactory
			// before this call; otherwise a plain GComponent comes back and the cast throws.
			return (UI_MainTaskView)FairyGUI.UIPackage.CreateObject("MainTask", "MainTaskView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_mailTitleText = (FairyGUI.GTextField)GetChildAt(3);
			m_mainTaskDes = (FairyGUI.GTextField)GetChildAt(6);
			m_awardList = (FairyGUI.GList)GetChildAt(8);
			m_confirmBtn = (FairyGUI.GButton)GetChildAt(9);
			m_closeBtn = (FairyGUI.GButton)GetChildAt(10);
		}
	}
}
