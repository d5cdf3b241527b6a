/*
 * Button subclass for BtnPaidRefresh that adds one text field, m_amount, taken from child index 3.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_BtnPaidRefresh : GButton
	{
		public GTextField m_amount;
		public const string URL = "ui://wdg7amh8gyln1y";

		public static UI_BtnPaidRefresh CreateInstance()
		{
			return FairyILRObject.Cast<UI_BtnPaidRefresh>(UIPackage.CreateObject("Activity", "BtnPaidRefresh"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// UI_ActivityType4View holds this class as m_paidRefreshBtn.
			m_amount = FairyILRObject.Cast<GTextField>(GetChildAt(3));
		}
	}
}
