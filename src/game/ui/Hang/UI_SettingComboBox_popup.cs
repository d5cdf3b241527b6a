/*
 * Binds the single list, child 1, of the Hang package's combo box popup after FairyGUI builds it;
 * child 0 has no field. A class with the same name exists in HangRewordPopup, with its own package
 * and URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Hang
{
    public class UI_SettingComboBox_popup : GComponent
    {
        public GList m_list;
        public const string URL = "ui://9jlx5e6yorsn72c";

        public static UI_SettingComboBox_popup CreateInstance()
        {
            return FairyILRObject.Cast<UI_SettingComboBox_popup>(UIPackage.CreateObject("Hang", "SettingComboBox_popup"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_list = FairyILRObject.Cast<GList>(GetChildAt(1));
        }
    }
}
