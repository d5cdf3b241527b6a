/*
 * A typed wrapper for the WorldBoss unopen popup, binding two close buttons and a tip text by
 * position.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldBoss
{
	public partial class UI_WorldBossUnopenPopupView : GComponent
	{
		public GButton m_closeBtn;
		public GButton m_closeBtn2;
		public GTextField m_tipText;
		public const string URL = "ui://vb9vixkihtpu7";

		public static UI_WorldBossUnopenPopupView CreateInstance()
		{
			// CreateObject returns null when the WorldBoss package isn't loaded, and the cast then
			// passes that null through instead of throwing.
			return (UI_WorldBossUnopenPopupView)UIPackage.CreateObject("WorldBoss", "WorldBossUnopenPopupView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_closeBtn = (GButton)GetChildAt(5);
			m_closeBtn2 = (GButton)GetChildAt(6);
			m_tipText = (GTextField)GetChildAt(7);
		}
	}
}
