/*
 * Typed view of the Pay item "FirstPayView". ConstructFromXML binds a pay button, an award list, a
 * close button and a red image to fields once the base build has created the children. A set
 * static delegate replaces the constructor hook, CreateInstance or ConstructFromXML wholesale.
 */
using FairyGUI;
namespace game.ui.Pay
{
	public class UI_FirstPayView : GComponent
	{
		public GButton m_payBtn;
		public GList m_payAwardList;
		public GButton m_closeBtn;
		public GImage m_red;
		public const string URL = "ui://jhxv7z5pjv573e";
		private static XLua.__XLua_Gen_Delegate1092 __Hotfix0_CreateInstance;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public UI_FirstPayView()
		{
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		public static UI_FirstPayView CreateInstance()
		{
			if (__Hotfix0_CreateInstance != null)
			{
				return __Hotfix0_CreateInstance();
			}
			// Built by package and item name, so it only becomes this class once PayBinder.BindAll
			// has registered URL.
			return FairyILRObject.Cast<UI_FirstPayView>(UIPackage.CreateObject("Pay", "FirstPayView"));
		}
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			if (__Hotfix0_ConstructFromXML != null)
			{
				__Hotfix0_ConstructFromXML(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Child 0 is left unbound; the four fields take children 1 to 4 in order.
			m_payBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
			m_payAwardList = FairyILRObject.Cast<GList>(GetChildAt(2));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
			m_red = FairyILRObject.Cast<GImage>(GetChildAt(4));
		}
	}
}
