/*
 * Typed wrapper for ActivityTipPopupView. CreateInstance builds it from the Activity package, and
 * ConstructFromXML binds the title text and the close, cancel and confirm buttons by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_ActivityTipPopupView : GComponent
	{
		public GTextField m_titleText;
		public GButton m_closeBtn;
		public GButton m_cancelBtn;
		public GButton m_confirmBtn;
		public const string URL = "ui://wdg7amh8wqc9n";

		public static UI_ActivityTipPopupView CreateInstance()
		{
			return FairyILRObject.Cast<UI_ActivityTipPopupView>(UIPackage.CreateObject("Activity", "ActivityTipPopupView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Indices follow the package's child order, and children 0 to 3 and 5 are left
			// unbound, so reordering the layout shifts these bindings.
			m_titleText = FairyILRObject.Cast<GTextField>(GetChildAt(4));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
			m_cancelBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
			m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
		}
	}
}
