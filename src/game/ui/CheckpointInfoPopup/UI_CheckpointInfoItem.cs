/*
 * Typed wrapper for the CheckpointInfoItem of the CheckpointInfoPopup package. ConstructFromXML
 * runs after the base layout is built and takes a record button, player name and fighting power
 * fields, an avatar loader and two more text fields by child index.
 */
using XLua;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.CheckpointInfoPopup
{
	public class UI_CheckpointInfoItem : GComponent
	{
		public FairyGUI.GButton m_recordBtn;
		public FairyGUI.GTextField m_playerName;
		public FairyGUI.GTextField m_playerFightingPower;
		public FairyGUI.GLoader m_avatar;
		public FairyGUI.GTextField m_title;
		public FairyGUI.GTextField m_content;

		public const string URL = "ui://9qwtbr5jsla45";

		public static UI_CheckpointInfoItem CreateInstance()
		{
            return FairyILRObject.Cast<UI_CheckpointInfoItem>(UIPackage.CreateObject("CheckpointInfoPopup", "CheckpointInfoItem"));

        }

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0, 1, 3, 6 and 8 get no field; these indices must keep matching the layout
			// order.
			m_recordBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(2));
			m_playerName = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(4));
			m_playerFightingPower = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(5));
			m_avatar = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(7));
			m_title = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(9));
			m_content = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(10));
		}
	}
}
