/*
 * A typed wrapper for the main WorldBoss screen. It holds a free-try controller plus the boss
 * list, map combo box, selection count, timer text and several action buttons. ConstructFromXML
 * fetches each one from a fixed display-list index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldBoss
{
	public partial class UI_WorldBossView : GComponent
	{
		public Controller m_isFreeTry;
		public GButton m_closeBtn;
		public GList m_bossList;
		public GTextField m_selectCount;
		public GButton m_emptySelectBtn;
		public GButton m_autoReturnBtn;
		public GImage m_check_bg_img;
		public GButton m_collocationBtn;
		public GTextField m_openConditionText;
		public GRichTextField m_freeTry;
		public GTextField m_time;
		public GComboBox m_mapComboBox;
		public GButton m_automaticSelectBtn;
		public const string URL = "ui://vb9vixkird4s0";

		public static UI_WorldBossView CreateInstance()
		{
			return (UI_WorldBossView)UIPackage.CreateObject("WorldBoss", "WorldBossView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isFreeTry = GetControllerAt(0);
			m_closeBtn = (GButton)GetChildAt(3);
			// The indices jump (3, 13, 18, 19, 23 and so on) because only named children are
			// bound. Inserting a child earlier in the package shifts every later index and breaks
			// the casts that follow.
			m_bossList = (GList)GetChildAt(13);
			m_selectCount = (GTextField)GetChildAt(18);
			m_emptySelectBtn = (GButton)GetChildAt(19);
			m_autoReturnBtn = (GButton)GetChildAt(23);
			m_check_bg_img = (GImage)GetChildAt(24);
			m_collocationBtn = (GButton)GetChildAt(27);
			m_openConditionText = (GTextField)GetChildAt(30);
			m_freeTry = (GRichTextField)GetChildAt(31);
			m_time = (GTextField)GetChildAt(32);
			// A GComboBox field needs the child at index 33 to be a combo box in the package. Any
			// other type there throws when this cast runs.
			m_mapComboBox = (GComboBox)GetChildAt(33);
			m_automaticSelectBtn = (GButton)GetChildAt(37);
		}
	}
}
