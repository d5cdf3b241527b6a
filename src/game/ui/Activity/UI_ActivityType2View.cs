/*
 * Typed wrapper for ActivityType2View with a mask loader, a banner loader, a time text, a list
 * named m_signList and a close button, each bound by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_ActivityType2View : GComponent
	{
		public GLoader m_mask;
		public GLoader m_banner;
		public GTextField m_time;
		public GList m_signList;
		public GButton m_closeBtn;
		public const string URL = "ui://wdg7amh8thu1g";

		public static UI_ActivityType2View CreateInstance()
		{
			return FairyILRObject.Cast<UI_ActivityType2View>(UIPackage.CreateObject("Activity", "ActivityType2View"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Here the mask is a GLoader at index 0, unlike the GGraph mask in ActivityType3View.
			// Indices 1, 2 and 4 are skipped.
			m_mask = FairyILRObject.Cast<GLoader>(GetChildAt(0));
			m_banner = FairyILRObject.Cast<GLoader>(GetChildAt(3));
			m_time = FairyILRObject.Cast<GTextField>(GetChildAt(5));
			m_signList = FairyILRObject.Cast<GList>(GetChildAt(6));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
		}
	}
}
