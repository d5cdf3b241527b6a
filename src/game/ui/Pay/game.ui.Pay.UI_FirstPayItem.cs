/*
 * Typed view of the Pay item "FirstPayItem", exposing its title, get button and reward list by
 * child position. PayBinder.BindAll must register URL first, for CreateInstance and for lists that
 * create it by URL.
 */
using FairyGUI;
namespace game.ui.Pay
{
	public class UI_FirstPayItem : GComponent
	{
		public GTextField m_title;
		public GButton m_getBtn;
		public GList m_rewardList;
		public const string URL = "ui://jhxv7z5pp4pe5p";
		private static XLua.__XLua_Gen_Delegate1091 __Hotfix0_CreateInstance;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public UI_FirstPayItem()
		{
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		public static UI_FirstPayItem CreateInstance()
		{
			if (__Hotfix0_CreateInstance != null)
			{
				return __Hotfix0_CreateInstance();
			}
			// Without the BindAll registration, the package returns a plain component rather than
			// this class.
			return FairyILRObject.Cast<UI_FirstPayItem>(UIPackage.CreateObject("Pay", "FirstPayItem"));
		}
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			if (__Hotfix0_ConstructFromXML != null)
			{
				__Hotfix0_ConstructFromXML(this, xml);
				return;
			}
			// The children only exist after the base call, so the bindings below must follow it.
			base.ConstructFromXML(xml);
			m_title = FairyILRObject.Cast<GTextField>(GetChildAt(0));
			m_getBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
			m_rewardList = FairyILRObject.Cast<GList>(GetChildAt(2));
		}
	}
}
