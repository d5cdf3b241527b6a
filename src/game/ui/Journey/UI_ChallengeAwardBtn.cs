/*
 * Button subclass for the Journey ChallengeAwardBtn item, exposing its first controller so callers
 * can switch its pages.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Journey
{
	public class UI_ChallengeAwardBtn : GButton
	{
		public Controller m_c_state;
		public const string URL = "ui://fch8vehux2fcc5";

		public static UI_ChallengeAwardBtn CreateInstance()
		{
			return FairyILRObject.Cast<UI_ChallengeAwardBtn>(UIPackage.CreateObject("Journey", "ChallengeAwardBtn"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Index 0 is the first controller defined on the component.
			m_c_state = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
		}
	}
}
