/*
 * Typed wrapper for Item1 that exposes only its first controller as m_mode and the image at child
 * 7 as m_isSellOut.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_Item1 : GComponent
	{
		public Controller m_mode;
		public GImage m_isSellOut;
		public const string URL = "ui://wdg7amh8n2ih6";

		public static UI_Item1 CreateInstance()
		{
			return FairyILRObject.Cast<UI_Item1>(UIPackage.CreateObject("Activity", "Item1"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Other children stay reachable only through the base GComponent API.
			m_mode = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			m_isSellOut = FairyILRObject.Cast<GImage>(GetChildAt(7));
		}
	}
}
