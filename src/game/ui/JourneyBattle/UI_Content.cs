/*
 * Wraps the JourneyBattle Content component and exposes its first child, a rich text field, as
 * m_content after FairyGUI builds it from XML.
 */
using FairyGUI;

namespace game.ui.JourneyBattle
{
	public class UI_Content : GComponent
	{
		public GRichTextField m_content;
		public const string URL = "ui://653sm0vqbyi27";

		public static UI_Content CreateInstance()
		{
			return FairyILRObject.Cast<UI_Content>(UIPackage.CreateObject("JourneyBattle", "Content"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_content = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(0));
		}
	}
}
