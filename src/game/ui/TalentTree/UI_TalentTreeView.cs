/*
 * A FairyGUI component whose construction stores a UI_TreeView, a text field, three buttons and
 * two rich text fields in public fields by child index, so callers reach them by name after
 * CreateInstance.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TalentTree
{
	public class UI_TalentTreeView : GComponent
	{
		public UI_TreeView m_treeView;
		public GTextField m_currentTalentPoint;
		public GButton m_closeBtn;
		public GButton m_resetAllBtn;
		public GButton m_resetOnceBtn;
		public GRichTextField m_resetOnceText;
		public GRichTextField m_resetAllText;
		public const string URL = "ui://8d9c9gi3mvwk0";

		public static UI_TalentTreeView CreateInstance()
		{
			return (UI_TalentTreeView)UIPackage.CreateObject("TalentTree", "TalentTreeView");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			// Children 0, 4, 5 and 6 get no field, and child 1 must be a UI_TreeView or a class
			// derived from it, or the cast throws.
			m_treeView = (UI_TreeView)(GetChildAt(1));
			m_currentTalentPoint = (GTextField)(GetChildAt(2));
			m_closeBtn = (GButton)(GetChildAt(3));
			m_resetAllBtn = (GButton)(GetChildAt(7));
			m_resetOnceBtn = (GButton)(GetChildAt(8));
			m_resetOnceText = (GRichTextField)(GetChildAt(9));
			m_resetAllText = (GRichTextField)(GetChildAt(10));
		}
	}
}
