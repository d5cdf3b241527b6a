/*
 * A FairyGUI component that, once built from the TalentTree package, keeps four of its text fields
 * and its close button in public fields, looked up by their child positions.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TalentTree
{
	public class UI_TalentTips3View : GComponent
	{
		public GTextField m_bufferNameText;
		public GButton m_closeBtn;
		public GTextField m_bufferEffectText;
		public GTextField m_bufferDescText;
		public GTextField m_pointText;
		public const string URL = "ui://8d9c9gi3mvwk6";

		public static UI_TalentTips3View CreateInstance()
		{
			return (UI_TalentTips3View)UIPackage.CreateObject("TalentTree", "TalentTips3View");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			// Children 0, 1, 2, 4, 6 and 7 get no field, and each cast throws if the child at that
			// index is of another class.
			m_bufferNameText = (GTextField)(GetChildAt(3));
			m_closeBtn = (GButton)(GetChildAt(5));
			m_bufferEffectText = (GTextField)(GetChildAt(8));
			m_bufferDescText = (GTextField)(GetChildAt(9));
			m_pointText = (GTextField)(GetChildAt(10));
		}
	}
}
