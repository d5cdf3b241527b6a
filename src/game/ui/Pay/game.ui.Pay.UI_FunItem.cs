/*
 * Button subclass for the Pay item "FunItem", registered by PayBinder.BindAll under URL. It adds
 * one field for a loader at child position 3 on top of what GButton already sets up from xml.
 */
using FairyGUI;
namespace game.ui.Pay
{
	public class UI_FunItem : GButton
	{
		public GLoader m_funIcon;
		public const string URL = "ui://jhxv7z5pmkne6r";
		private static XLua.__XLua_Gen_Delegate1093 __Hotfix0_CreateInstance;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public UI_FunItem()
		{
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		public static UI_FunItem CreateInstance()
		{
			if (__Hotfix0_CreateInstance != null)
			{
				return __Hotfix0_CreateInstance();
			}
			return FairyILRObject.Cast<UI_FunItem>(UIPackage.CreateObject("Pay", "FunItem"));
		}
		/// <summary>
		/// A set delegate skips base.ConstructFromXML as well, so it must also do the GButton
		/// setup.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			if (__Hotfix0_ConstructFromXML != null)
			{
				__Hotfix0_ConstructFromXML(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Children 0 to 2 get no field here; only the loader at index 3 is exposed.
			m_funIcon = FairyILRObject.Cast<GLoader>(GetChildAt(3));
		}
	}
}
