/*
 * Button subclass for the Journey GoPowerBtn item, exposing its first controller as m_c_state once
 * the base build has created it.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Journey
{
	public class UI_GoPowerBtn : GButton
	{
		public Controller m_c_state;
		public const string URL = "ui://fch8vehux2fca2";

		public static UI_GoPowerBtn CreateInstance()
		{
			return FairyILRObject.Cast<UI_GoPowerBtn>(UIPackage.CreateObject("Journey", "GoPowerBtn"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c_state = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
		}
	}
}
