/*
 * Typed view of the Pay item "NewFirstPayView", exposing a reward list and a UI_PayBtn.
 * PayBinder.BindAll must have registered both this view's URL and the PayBtn URL before the view
 * is created, so that CreateInstance and the child cast yield these subclasses.
 */
using FairyGUI;
namespace game.ui.Pay
{
	public class UI_NewFirstPayView : GComponent
	{
		public GList m_rewardList;
		public UI_PayBtn m_payBtn;
		public const string URL = "ui://jhxv7z5pp4pe5j";
		private static XLua.__XLua_Gen_Delegate1097 __Hotfix0_CreateInstance;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public UI_NewFirstPayView()
		{
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		public static UI_NewFirstPayView CreateInstance()
		{
			if (__Hotfix0_CreateInstance != null)
			{
				return __Hotfix0_CreateInstance();
			}
			// Without the registration for URL, the package returns a plain component rather than
			// this class.
			return FairyILRObject.Cast<UI_NewFirstPayView>(UIPackage.CreateObject("Pay", "NewFirstPayView"));
		}
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			if (__Hotfix0_ConstructFromXML != null)
			{
				__Hotfix0_ConstructFromXML(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Children 0 to 2 are not bound; only indices 3 and 4 are kept.
			m_rewardList = FairyILRObject.Cast<GList>(GetChildAt(3));
			// This child must have been created as UI_PayBtn, which depends on its registration in
			// PayBinder.BindAll.
			m_payBtn = FairyILRObject.Cast<UI_PayBtn>(GetChildAt(4));
		}
	}
}
