/*
 * Typed view of the Pay item "DiscountsItem", built by CreateInstance once PayBinder.BindAll has
 * registered URL. ConstructFromXML runs the base build from xml and then binds its first
 * controller and six children by position to public fields for other code to fill.
 */
using FairyGUI;
namespace game.ui.Pay
{
	public class UI_DiscountsItem : GComponent
	{
		public Controller m_type;
		public GTextField m_title;
		public GList m_rewardList;
		public GTextField m_progressText;
		public GTextField m_residueText;
		public GButton m_confirmBtn;
		public GImage m_redPoint;
		public const string URL = "ui://jhxv7z5psozd6w";
		private static XLua.__XLua_Gen_Delegate1090 __Hotfix0_CreateInstance;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public UI_DiscountsItem()
		{
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		public static UI_DiscountsItem CreateInstance()
		{
			if (__Hotfix0_CreateInstance != null)
			{
				return __Hotfix0_CreateInstance();
			}
			return FairyILRObject.Cast<UI_DiscountsItem>(UIPackage.CreateObject("Pay", "DiscountsItem"));
		}
		/// <summary>
		/// A set delegate runs instead of everything below, so it must also do the base build and
		/// the binding.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			if (__Hotfix0_ConstructFromXML != null)
			{
				__Hotfix0_ConstructFromXML(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Controllers and children are indexed separately, so controller 0 and child 0 are
			// different objects.
			m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			m_title = FairyILRObject.Cast<GTextField>(GetChildAt(1));
			m_rewardList = FairyILRObject.Cast<GList>(GetChildAt(2));
			m_progressText = FairyILRObject.Cast<GTextField>(GetChildAt(3));
			m_residueText = FairyILRObject.Cast<GTextField>(GetChildAt(4));
			// Child 6 is skipped, so it gets no field; child 7 is the red point.
			m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
			m_redPoint = FairyILRObject.Cast<GImage>(GetChildAt(7));
		}
	}
}
