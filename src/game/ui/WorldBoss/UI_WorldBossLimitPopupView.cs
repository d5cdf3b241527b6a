/*
 * A typed wrapper for the WorldBoss limit popup. Once the package has built the component, it
 * binds a close button, an upgrade button and a text field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldBoss
{
	public partial class UI_WorldBossLimitPopupView : GComponent
	{
		public GButton m_closeBtn;
		public GButton m_upPeerageBtn;
		public GTextField m_context;
		public const string URL = "ui://vb9vixkihtpu9";

		public static UI_WorldBossLimitPopupView CreateInstance()
		{
			return (UI_WorldBossLimitPopupView)UIPackage.CreateObject("WorldBoss", "WorldBossLimitPopupView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Only children 5 to 7 are bound, and the lower indices stay unnamed.
			m_closeBtn = (GButton)GetChildAt(5);
			m_upPeerageBtn = (GButton)GetChildAt(6);
			m_context = (GTextField)GetChildAt(7);
		}
	}
}
