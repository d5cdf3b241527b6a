/*
 * Typed view of the Pay item "ChargeAwardItem": CreateInstance builds it through the package, and
 * ConstructFromXML exposes its icon loader and title text by child position.
 */
using FairyGUI;
namespace game.ui.Pay
{
	public class UI_ChargeAwardItem : GComponent
	{
		public GLoader m_icon;
		public GTextField m_title;
		public const string URL = "ui://jhxv7z5pefc97l";
		private static XLua.__XLua_Gen_Delegate1089 __Hotfix0_CreateInstance;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public UI_ChargeAwardItem()
		{
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		public static UI_ChargeAwardItem CreateInstance()
		{
			if (__Hotfix0_CreateInstance != null)
			{
				return __Hotfix0_CreateInstance();
			}
			// The result is only this class if PayBinder.BindAll registered URL before this call.
			return FairyILRObject.Cast<UI_ChargeAwardItem>(UIPackage.CreateObject("Pay", "ChargeAwardItem"));
		}
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// A set delegate replaces the whole body, skipping both the base build and the field
			// binding.
			if (__Hotfix0_ConstructFromXML != null)
			{
				__Hotfix0_ConstructFromXML(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Child 0 is not bound. If the children are reordered in the editor, these indices
			// must change with them.
			m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(1));
			m_title = FairyILRObject.Cast<GTextField>(GetChildAt(2));
		}
	}
}
