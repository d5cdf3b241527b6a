/*
 * Typed wrapper for Item2, which pairs a UI_AwardItem child with a title, a text named m_word,
 * three images and a controller named m_type. ConstructFromXML reads the controller and six
 * children by index after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_Item2 : GComponent
	{
		public Controller m_type;
		public UI_AwardItem m_reward;
		public GTextField m_title;
		public GImage m_mask;
		public GImage m_active;
		public GTextField m_word;
		public GImage m_finish;
		public const string URL = "ui://wdg7amh8niux7";

		public static UI_Item2 CreateInstance()
		{
			return FairyILRObject.Cast<UI_Item2>(UIPackage.CreateObject("Activity", "Item2"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			// This cast needs UI_AwardItem registered by BindAll. Children 0, 2 and 6 are not
			// bound.
			m_reward = FairyILRObject.Cast<UI_AwardItem>(GetChildAt(1));
			m_title = FairyILRObject.Cast<GTextField>(GetChildAt(3));
			m_mask = FairyILRObject.Cast<GImage>(GetChildAt(4));
			m_active = FairyILRObject.Cast<GImage>(GetChildAt(5));
			m_word = FairyILRObject.Cast<GTextField>(GetChildAt(7));
			m_finish = FairyILRObject.Cast<GImage>(GetChildAt(8));
		}
	}
}
