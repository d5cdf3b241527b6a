/*
 * Typed view of the Pay item "MonthCardView". After the base build, ConstructFromXML binds fifteen
 * children, with week and month award lists, buy and close buttons and red images, to public
 * fields. The children form one run from index 14 to 29, skipping 27. CreateInstance yields this
 * class only after PayBinder.BindAll has registered URL, and a set static delegate replaces any
 * one of the three methods entirely.
 */
using FairyGUI;
namespace game.ui.Pay
{
	public class UI_MonthCardView : GComponent
	{
		public GButton m_buyMonthCardBtn;
		public GButton m_buyWeekCardBtn;
		public GImage m_monthCard_red;
		public GImage m_foreverCard_red;
		public GButton m_closeBtn;
		public GList m_weekNowAwardList;
		public GList m_weekDayAwardList;
		public GList m_weekTotalAwardList;
		public GList m_monthNowAwardList;
		public GList m_monthDayAwardList;
		public GList m_monthTotalAwardList;
		public GButton m_payBtn;
		public GButton m_monthCardBtn;
		public GImage m_rechargeRed;
		public GImage m_monthCardRed;
		public const string URL = "ui://jhxv7z5pk8uq3m";
		private static XLua.__XLua_Gen_Delegate1095 __Hotfix0_CreateInstance;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public UI_MonthCardView()
		{
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		public static UI_MonthCardView CreateInstance()
		{
			if (__Hotfix0_CreateInstance != null)
			{
				return __Hotfix0_CreateInstance();
			}
			// Built by package and item name; the registration for URL decides that this subclass
			// is used.
			return FairyILRObject.Cast<UI_MonthCardView>(UIPackage.CreateObject("Pay", "MonthCardView"));
		}
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// When set, this delegate must also call the base build and bind the fields, since
			// nothing below runs.
			if (__Hotfix0_ConstructFromXML != null)
			{
				__Hotfix0_ConstructFromXML(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Children 0 to 13 have no field. The bound range starts at 14, so any child added
			// before it shifts every index below.
			m_buyMonthCardBtn = FairyILRObject.Cast<GButton>(GetChildAt(14));
			m_buyWeekCardBtn = FairyILRObject.Cast<GButton>(GetChildAt(15));
			m_monthCard_red = FairyILRObject.Cast<GImage>(GetChildAt(16));
			m_foreverCard_red = FairyILRObject.Cast<GImage>(GetChildAt(17));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
			// The six award lists take consecutive indices 19 to 24: week now, day and total, then
			// month now, day and total.
			m_weekNowAwardList = FairyILRObject.Cast<GList>(GetChildAt(19));
			m_weekDayAwardList = FairyILRObject.Cast<GList>(GetChildAt(20));
			m_weekTotalAwardList = FairyILRObject.Cast<GList>(GetChildAt(21));
			m_monthNowAwardList = FairyILRObject.Cast<GList>(GetChildAt(22));
			m_monthDayAwardList = FairyILRObject.Cast<GList>(GetChildAt(23));
			m_monthTotalAwardList = FairyILRObject.Cast<GList>(GetChildAt(24));
			m_payBtn = FairyILRObject.Cast<GButton>(GetChildAt(25));
			m_monthCardBtn = FairyILRObject.Cast<GButton>(GetChildAt(26));
			// Index 27 is skipped, so the two red images are children 28 and 29.
			m_rechargeRed = FairyILRObject.Cast<GImage>(GetChildAt(28));
			m_monthCardRed = FairyILRObject.Cast<GImage>(GetChildAt(29));
		}
	}
}
