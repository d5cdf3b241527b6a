/*
 * Typed wrapper for ActivityType4View, which combines a shop item list with free and paid refresh
 * buttons, refresh and end-time texts, a description and a tip button. ConstructFromXML binds one
 * controller and ten children by index. The paid refresh button is typed UI_BtnPaidRefresh, so
 * BindAll must have registered that class for this field to expose m_amount.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_ActivityType4View : GComponent
	{
		public Controller m_isOpenRefresh;
		public GLoader m_mask;
		public GLoader m_banner;
		public GButton m_closeBtn;
		public GList m_shopItemList;
		public GRichTextField m_refreshTimeText;
		public GButton m_refreshBtn;
		public UI_BtnPaidRefresh m_paidRefreshBtn;
		public GRichTextField m_describeText;
		public GTextField m_endTimeText;
		public GButton m_tipBtn;
		public const string URL = "ui://wdg7amh8wqc9j";

		public static UI_ActivityType4View CreateInstance()
		{
			return FairyILRObject.Cast<UI_ActivityType4View>(UIPackage.CreateObject("Activity", "ActivityType4View"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers and children are indexed in separate collections, so controller 0 and
			// child 1 do not overlap.
			m_isOpenRefresh = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			m_mask = FairyILRObject.Cast<GLoader>(GetChildAt(1));
			m_banner = FairyILRObject.Cast<GLoader>(GetChildAt(4));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
			// Children 0, 2, 3, 6 and 11 are not bound to fields.
			m_shopItemList = FairyILRObject.Cast<GList>(GetChildAt(7));
			m_refreshTimeText = FairyILRObject.Cast<GRichTextField>(GetChildAt(8));
			m_refreshBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
			m_paidRefreshBtn = FairyILRObject.Cast<UI_BtnPaidRefresh>(GetChildAt(10));
			m_describeText = FairyILRObject.Cast<GRichTextField>(GetChildAt(12));
			m_endTimeText = FairyILRObject.Cast<GTextField>(GetChildAt(13));
			m_tipBtn = FairyILRObject.Cast<GButton>(GetChildAt(14));
		}
	}
}
