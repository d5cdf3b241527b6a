/*
 * A FairyGUI component with one GLoader as its first child, which is stored in m_icon when the
 * component is built from the TalentTree package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TalentTree
{
	public class UI_TreeLine : GComponent
	{
		public GLoader m_icon;
		public const string URL = "ui://8d9c9gi3mvwkn";

		public static UI_TreeLine CreateInstance()
		{
			return (UI_TreeLine)UIPackage.CreateObject("TalentTree", "TreeLine");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_icon = (GLoader)(GetChildAt(0));
		}
	}
}
