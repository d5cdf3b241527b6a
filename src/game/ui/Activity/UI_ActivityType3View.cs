/*
 * Typed wrapper for ActivityType3View that holds the same kinds of fields as ActivityType1View
 * plus a mask, bound in ConstructFromXML by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_ActivityType3View : GComponent
	{
		public GGraph m_mask;
		public GButton m_closeBtn;
		public GLoader m_banner;
		public GTextField m_time;
		public GList m_itemList;
		public const string URL = "ui://wdg7amh8l9y4p";

		public static UI_ActivityType3View CreateInstance()
		{
			return FairyILRObject.Cast<UI_ActivityType3View>(UIPackage.CreateObject("Activity", "ActivityType3View"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The mask at index 0 is a GGraph, not a GLoader as in the Type2 and Type4 views, so
			// each cast type must follow the package's child type.
			m_mask = FairyILRObject.Cast<GGraph>(GetChildAt(0));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
			m_banner = FairyILRObject.Cast<GLoader>(GetChildAt(5));
			m_time = FairyILRObject.Cast<GTextField>(GetChildAt(6));
			m_itemList = FairyILRObject.Cast<GList>(GetChildAt(7));
		}
	}
}
