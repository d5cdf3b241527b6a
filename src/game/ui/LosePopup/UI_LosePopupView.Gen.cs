/*
 * Wraps the lose popup component and exposes its list and two buttons, cached from fixed child
 * indices once the XML is constructed.
 */
namespace game.ui.LosePopup
{
	public class UI_LosePopupView : FairyGUI.GComponent
	{
		public FairyGUI.GList m_list;
		public FairyGUI.GButton m_challengeAgainBtn;
		public FairyGUI.GButton m_battleDetailsBtn;
		public const string URL = "ui://lb8po6wqrc3t0";

		public static UI_LosePopupView CreateInstance()
		{
			return (UI_LosePopupView)FairyGUI.UIPackage.CreateObject("LosePopup", "LosePopupView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 to 2 and 4 are not cached; if the indices drift from the package layout,
			// these casts throw InvalidCastException.
			m_list = (FairyGUI.GList)GetChildAt(3);
			m_challengeAgainBtn = (FairyGUI.GButton)GetChildAt(5);
			m_battleDetailsBtn = (FairyGUI.GButton)GetChildAt(6);
		}
	}
}
