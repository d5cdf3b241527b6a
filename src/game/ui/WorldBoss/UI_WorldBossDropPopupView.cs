/*
 * A typed wrapper for the WorldBoss drop-reward popup. It exposes the boss name text, two close
 * buttons and the reward list.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldBoss
{
	public partial class UI_WorldBossDropPopupView : GComponent
	{
		public GTextField m_bossName;
		public GButton m_closeBtn;
		public GButton m_closeBtn2;
		public GList m_dropRewardList;
		public const string URL = "ui://vb9vixkihtpu8";

		public static UI_WorldBossDropPopupView CreateInstance()
		{
			return (UI_WorldBossDropPopupView)UIPackage.CreateObject("WorldBoss", "WorldBossDropPopupView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0–3 and 5–6 are not bound. If these indices and the package layout
			// disagree, these casts throw InvalidCastException.
			m_bossName = (GTextField)GetChildAt(4);
			m_closeBtn = (GButton)GetChildAt(7);
			m_closeBtn2 = (GButton)GetChildAt(8);
			m_dropRewardList = (GList)GetChildAt(9);
		}
	}
}
