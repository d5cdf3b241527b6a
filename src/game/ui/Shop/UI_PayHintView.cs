/*
 * Typed view over the Shop package's pay-hint dialog, with title and content texts plus close,
 * confirm and return buttons, bound when FairyGUI constructs the component.
 */
using FairyGUI;
using FairyGUI.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace game.ui.Shop
{
	public class UI_PayHintView : GComponent
	{
		public GButton m_closeBtn;
		public GTextField m_title;
		public GButton m_confirmBtn;
		public GTextField m_content;
		public GButton m_returnBtn;
		public const string URL = "ui://543utpvk103p74c";

		public static UI_PayHintView CreateInstance()
		{
			return FairyILRObject.Cast<UI_PayHintView>(UIPackage.CreateObject("Shop", "PayHintView"));
		}
		
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Bound by position: children 0, 1, 3, 5 and 6 are not exposed, so adding or moving
			// children in the layout changes which objects these fields receive.
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
			m_title = FairyILRObject.Cast<GTextField>(GetChildAt(4));
			m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
			m_content = FairyILRObject.Cast<GTextField>(GetChildAt(8));
			m_returnBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
		}
	}
}
