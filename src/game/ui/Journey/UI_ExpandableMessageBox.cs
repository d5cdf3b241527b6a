/*
 * Wraps the Journey ExpandableMessageBox component, binding one controller, a text field, two
 * buttons and a nested UI_InfoText by fixed child index after the base build.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Journey
{
	public class UI_ExpandableMessageBox : GComponent
	{
		public Controller m_takebackControl;
		public GTextField m_worldInfoUnTouchText;
		public GButton m_tackUpBtn;
		public UI_InfoText m_worldInfoText;
		public GButton m_tackBackBtn;
		public const string URL = "ui://fch8vehuhvyy56";

		public static UI_ExpandableMessageBox CreateInstance()
		{
			return FairyILRObject.Cast<UI_ExpandableMessageBox>(UIPackage.CreateObject("Journey", "ExpandableMessageBox"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_takebackControl = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
			m_worldInfoUnTouchText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(0));
			m_tackUpBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(1));
			// Child 2 is skipped. This child is created during the base call, so UI_InfoText must
			// already be registered by the Journey binder.
			m_worldInfoText = FairyILRObject.Cast<UI_InfoText>(GetChildAt(3));
			m_tackBackBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(4));
		}
	}
}
