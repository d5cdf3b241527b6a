/*
 * Root main-screen component that caches only its first controller after construction and names no
 * children.
 */
namespace game.ui.Main
{
	public class UI_MainView : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_tabIndex;
		public const string URL = "ui://qzl0k0z6hl0b14";

		public static UI_MainView CreateInstance()
		{
			return (UI_MainView)FairyGUI.UIPackage.CreateObject("Main", "MainView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_tabIndex = GetControllerAt(0);
		}
	}
}
