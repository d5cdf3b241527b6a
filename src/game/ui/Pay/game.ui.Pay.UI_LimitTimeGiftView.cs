/*
 * Typed view of the Pay item "LimitTimeGiftView". ConstructFromXML binds two loaders, a reward
 * list, a pay button and a time text by child position after the base build. PayBinder.BindAll
 * must register URL before CreateInstance for the cast target to be this class.
 */
using FairyGUI;
namespace game.ui.Pay
{
	public class UI_LimitTimeGiftView : GComponent
	{
		public GLoader m_bg;
		public GLoader m_textImg;
		public GList m_rewardList;
		public GButton m_payBtn;
		public GTextField m_time;
		public const string URL = "ui://jhxv7z5pp4pe5u";
		private static XLua.__XLua_Gen_Delegate1094 __Hotfix0_CreateInstance;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public UI_LimitTimeGiftView()
		{
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		public static UI_LimitTimeGiftView CreateInstance()
		{
			if (__Hotfix0_CreateInstance != null)
			{
				return __Hotfix0_CreateInstance();
			}
			return FairyILRObject.Cast<UI_LimitTimeGiftView>(UIPackage.CreateObject("Pay", "LimitTimeGiftView"));
		}
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// A set delegate replaces both the base build and the binding below.
			if (__Hotfix0_ConstructFromXML != null)
			{
				__Hotfix0_ConstructFromXML(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Children 1 and 3 are skipped, so the indices run 0, 2, 4, 5 and 6. Inserting or
			// moving a child in the editor shifts these numbers.
			m_bg = FairyILRObject.Cast<GLoader>(GetChildAt(0));
			m_textImg = FairyILRObject.Cast<GLoader>(GetChildAt(2));
			m_rewardList = FairyILRObject.Cast<GList>(GetChildAt(4));
			m_payBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
			m_time = FairyILRObject.Cast<GTextField>(GetChildAt(6));
		}
	}
}
