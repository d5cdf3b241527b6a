/*
 * Binds the list at child 1 of the HangRewordPopup package's combo box popup after FairyGUI builds
 * it. It matches the Hang class of the same name but points at a different package and URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.HangRewordPopup
{
    public class UI_SettingComboBox_popup : GComponent
    {
        public GList m_list;
        public const string URL = "ui://fwyf9ik4snapf";

        public static UI_SettingComboBox_popup CreateInstance()
        {
            return FairyILRObject.Cast<UI_SettingComboBox_popup>(UIPackage.CreateObject("HangRewordPopup", "SettingComboBox_popup"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_list = FairyILRObject.Cast<GList>(GetChildAt(1));
        }
    }
}
