/*
 * Bottom bar wrapper that caches one controller, five buttons and two images from children 1 to 7
 * after XML construction.
 */
namespace game.ui.Main
{
	public class UI_downView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_selectIndex;
		public FairyGUI.GButton m_wordTabBtn;
		public FairyGUI.GButton m_outSideTabBtn;
		public FairyGUI.GButton m_roleTabBtn;
		public FairyGUI.GButton m_bagTabBtn;
		public FairyGUI.GButton m_journeyTabBtn;
		public FairyGUI.GImage m_bagRedPoint;
		public FairyGUI.GImage m_bagFull;
		public const string URL = "ui://qzl0k0z6g85t33";

		public static UI_downView CreateInstance()
		{
			return (UI_downView)FairyGUI.UIPackage.CreateObject("Main", "downView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_selectIndex = GetControllerAt(0);
			// Child 0 is not cached; the buttons fill indices 1 to 5, and the two images follow at
			// 6 and 7.
			m_wordTabBtn = (FairyGUI.GButton)GetChildAt(1);
			m_outSideTabBtn = (FairyGUI.GButton)GetChildAt(2);
			m_roleTabBtn = (FairyGUI.GButton)GetChildAt(3);
			m_bagTabBtn = (FairyGUI.GButton)GetChildAt(4);
			m_journeyTabBtn = (FairyGUI.GButton)GetChildAt(5);
			m_bagRedPoint = (FairyGUI.GImage)GetChildAt(6);
			m_bagFull = (FairyGUI.GImage)GetChildAt(7);
		}
	}
}
