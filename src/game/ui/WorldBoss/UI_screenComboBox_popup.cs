/*
 * A typed wrapper for the popup of a WorldBoss combo box. ConstructFromXML binds the list at child
 * index 1.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldBoss
{
	public partial class UI_screenComboBox_popup : GComponent
	{
		public GList m_list;
		public const string URL = "ui://vb9vixkilu5n16";

		public static UI_screenComboBox_popup CreateInstance()
		{
			// This returns null if the WorldBoss package isn't loaded.
			return (UI_screenComboBox_popup)UIPackage.CreateObject("WorldBoss", "screenComboBox_popup");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_list = (GList)GetChildAt(1);
		}
	}
}
