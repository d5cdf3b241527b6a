/*
 * Button subclass for the Journey EctypeBtn item that exposes the image at child index 2 once
 * FairyGUI has built the button.
 */
using FairyGUI;

namespace game.ui.Journey
{
	public class UI_EctypeBtn : GButton
	{
		public GImage m_lock;
		public const string URL = "ui://fch8vehupb4h64";

		public static UI_EctypeBtn CreateInstance()
		{
			return FairyILRObject.Cast<UI_EctypeBtn>(UIPackage.CreateObject("Journey", "EctypeBtn"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_lock = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(2));
		}
	}
}
