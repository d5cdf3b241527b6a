/*
 * Button subclass for the JourneyBattle SpeedBtn item that exposes the text field at child index
 * 2; UI_JourneyBattleView's two speed-button fields expect this type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.JourneyBattle
{
	public class UI_SpeedBtn : GButton
	{
		public GTextField m_scale;
		public const string URL = "ui://653sm0vqazmn8";

		public static UI_SpeedBtn CreateInstance()
		{
			return FairyILRObject.Cast<UI_SpeedBtn>(UIPackage.CreateObject("JourneyBattle", "SpeedBtn"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_scale = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(2));
		}
	}
}
