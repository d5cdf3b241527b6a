/*
 * A typed wrapper for one WorldBoss Item entry. After the base call has built the children,
 * ConstructFromXML binds its unlock controller, buttons, text fields and images.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldBoss
{
	public partial class UI_Item : GComponent
	{
		public Controller m_isUnlock;
		public GButton m_goBtn;
		public GTextField m_refreshTime;
		public GTextField m_suggestFightingPower;
		public GImage m_checkBtn_bg;
		public GRichTextField m_bossName;
		public GRichTextField m_mapName;
		public GButton m_checkBtn;
		public GImage m_forbidCheckBtn;
		public const string URL = "ui://vb9vixkihtpu3";

		public static UI_Item CreateInstance()
		{
			return (UI_Item)UIPackage.CreateObject("WorldBoss", "Item");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller indices are counted apart from child indices, so controller 0 and child 0
			// are unrelated.
			m_isUnlock = GetControllerAt(0);
			m_goBtn = (GButton)GetChildAt(1);
			m_refreshTime = (GTextField)GetChildAt(2);
			// Index 3 is skipped here, and index 0 above, so those children stay unnamed and can
			// be reached only through GetChildAt.
			m_suggestFightingPower = (GTextField)GetChildAt(4);
			m_checkBtn_bg = (GImage)GetChildAt(5);
			m_bossName = (GRichTextField)GetChildAt(6);
			m_mapName = (GRichTextField)GetChildAt(7);
			m_checkBtn = (GButton)GetChildAt(8);
			m_forbidCheckBtn = (GImage)GetChildAt(9);
		}
	}
}
