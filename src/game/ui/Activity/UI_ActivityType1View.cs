/*
 * Typed wrapper for ActivityType1View that holds a banner loader, a close button, a time text and
 * an item list, bound by child index after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_ActivityType1View : GComponent
	{
		public GLoader m_banner;
		public GButton m_closeBtn;
		public GTextField m_time;
		public GList m_itemList;
		public const string URL = "ui://wdg7amh8thu1h";

		public static UI_ActivityType1View CreateInstance()
		{
			return FairyILRObject.Cast<UI_ActivityType1View>(UIPackage.CreateObject("Activity", "ActivityType1View"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0, 1 and 4 are not bound. The indices must match the package layout, or the
			// casts reach the wrong objects.
			m_banner = FairyILRObject.Cast<GLoader>(GetChildAt(2));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
			m_time = FairyILRObject.Cast<GTextField>(GetChildAt(5));
			m_itemList = FairyILRObject.Cast<GList>(GetChildAt(6));
		}
	}
}
