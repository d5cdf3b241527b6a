/*
 * Typed wrapper for Item3 that holds an m_mode controller, description, progress and time texts, a
 * nested list, a button and an image named m_red. All are bound by index from child 2 through
 * child 7.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_Item3 : GComponent
	{
		public Controller m_mode;
		public GTextField m_desc;
		public GList m_itemList;
		public GTextField m_progress;
		public GButton m_btn;
		public GImage m_red;
		public GTextField m_time;
		public const string URL = "ui://wdg7amh8atj3r";

		public static UI_Item3 CreateInstance()
		{
			return FairyILRObject.Cast<UI_Item3>(UIPackage.CreateObject("Activity", "Item3"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_mode = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			m_desc = FairyILRObject.Cast<GTextField>(GetChildAt(2));
			// The nested list's item type is set in the package, not here. Children 0 and 1 are
			// not bound.
			m_itemList = FairyILRObject.Cast<GList>(GetChildAt(3));
			m_progress = FairyILRObject.Cast<GTextField>(GetChildAt(4));
			m_btn = FairyILRObject.Cast<GButton>(GetChildAt(5));
			m_red = FairyILRObject.Cast<GImage>(GetChildAt(6));
			m_time = FairyILRObject.Cast<GTextField>(GetChildAt(7));
		}
	}
}
