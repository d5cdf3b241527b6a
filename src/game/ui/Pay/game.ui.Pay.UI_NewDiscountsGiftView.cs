/*
 * Typed view of the Pay item "NewDiscountsGiftView", whose first controller and eighteen children
 * are bound to fields after the base build. Four of its children are cast to UI_FunItem, so
 * PayBinder.BindAll must have registered the FunItem URL before this view is built. Otherwise
 * those children are created as other types and the cast target no longer matches. The view itself
 * also relies on BindAll, since CreateInstance looks it up by package and item name.
 */
using FairyGUI;
namespace game.ui.Pay
{
	public class UI_NewDiscountsGiftView : GComponent
	{
		public Controller m_type;
		public GLoader m_downLoader;
		public GLoader m_banner0;
		public GLoader m_banner1;
		public GLoader m_banner2;
		public GLoader m_upLoader;
		public GButton m_closeBtn;
		public UI_FunItem m_everyDayDiscountsBtn;
		public UI_FunItem m_everyWeekDiscountsBtn;
		public UI_FunItem m_totalPayBtn;
		public UI_FunItem m_advanceBtn;
		public GList m_dayRewardList;
		public GList m_weekRewardList;
		public GList m_sumRechargeRewardList;
		public GButton m_activateBtn;
		public GTextField m_tokenContent;
		public GImage m_dayRedPoint;
		public GImage m_weekRedPoint;
		public GImage m_sumRedPoint;
		public const string URL = "ui://jhxv7z5pmkne69";
		private static XLua.__XLua_Gen_Delegate1096 __Hotfix0_CreateInstance;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public UI_NewDiscountsGiftView()
		{
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		public static UI_NewDiscountsGiftView CreateInstance()
		{
			if (__Hotfix0_CreateInstance != null)
			{
				return __Hotfix0_CreateInstance();
			}
			return FairyILRObject.Cast<UI_NewDiscountsGiftView>(UIPackage.CreateObject("Pay", "NewDiscountsGiftView"));
		}
		/// <summary>
		/// A set delegate replaces the base build and all bindings below.
		/// </summary>
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			if (__Hotfix0_ConstructFromXML != null)
			{
				__Hotfix0_ConstructFromXML(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// The controller list is indexed apart from the children, so controller 0 does not
			// clash with child 0 below.
			m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			// Children 0 to 12 are bound one after another, covering the loaders, banners, close
			// button, four fun items and three reward lists.
			m_downLoader = FairyILRObject.Cast<GLoader>(GetChildAt(0));
			m_banner0 = FairyILRObject.Cast<GLoader>(GetChildAt(1));
			m_banner1 = FairyILRObject.Cast<GLoader>(GetChildAt(2));
			m_banner2 = FairyILRObject.Cast<GLoader>(GetChildAt(3));
			m_upLoader = FairyILRObject.Cast<GLoader>(GetChildAt(4));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
			// These casts target UI_FunItem, which holds only if its creator was registered before
			// this view was constructed.
			m_everyDayDiscountsBtn = FairyILRObject.Cast<UI_FunItem>(GetChildAt(6));
			m_everyWeekDiscountsBtn = FairyILRObject.Cast<UI_FunItem>(GetChildAt(7));
			m_totalPayBtn = FairyILRObject.Cast<UI_FunItem>(GetChildAt(8));
			m_advanceBtn = FairyILRObject.Cast<UI_FunItem>(GetChildAt(9));
			m_dayRewardList = FairyILRObject.Cast<GList>(GetChildAt(10));
			m_weekRewardList = FairyILRObject.Cast<GList>(GetChildAt(11));
			m_sumRechargeRewardList = FairyILRObject.Cast<GList>(GetChildAt(12));
			// Children 13 to 15 are skipped, and so is 20, between the week and sum red points.
			m_activateBtn = FairyILRObject.Cast<GButton>(GetChildAt(16));
			m_tokenContent = FairyILRObject.Cast<GTextField>(GetChildAt(17));
			m_dayRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(18));
			m_weekRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(19));
			m_sumRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(21));
		}
	}
}
