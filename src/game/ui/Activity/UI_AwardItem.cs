/*
 * Typed wrapper for AwardItem that exposes a quality loader, an icon loader and an amount text,
 * which are its first three children in order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_AwardItem : GComponent
	{
		public GLoader m_quality;
		public GLoader m_icon;
		public GTextField m_amount;
		public const string URL = "ui://wdg7amh8m9dp2j";

		public static UI_AwardItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_AwardItem>(UIPackage.CreateObject("Activity", "AwardItem"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// UI_Item2 embeds this class as its m_reward child.
			m_quality = FairyILRObject.Cast<GLoader>(GetChildAt(0));
			m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(1));
			m_amount = FairyILRObject.Cast<GTextField>(GetChildAt(2));
		}
	}
}
