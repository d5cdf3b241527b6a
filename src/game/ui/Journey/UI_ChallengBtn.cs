/*
 * Button subclass for the Journey ChallengBtn item whose first child is itself a button, exposed
 * as a field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Journey
{
	public class UI_ChallengBtn : GButton
	{
		public GButton m_fastChallengeBtn;
		public const string URL = "ui://fch8vehutqie5x";

		public static UI_ChallengBtn CreateInstance()
		{
			return FairyILRObject.Cast<UI_ChallengBtn>(UIPackage.CreateObject("Journey", "ChallengBtn"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// Children exist only after this base call, so lookups must follow it.
			base.ConstructFromXML(xml);

			m_fastChallengeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(0));
		}
	}
}
