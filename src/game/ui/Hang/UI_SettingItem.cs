/*
 * Binds one Hang setting row's combo box, label and selection button, at children 0, 1 and 3,
 * after FairyGUI builds it from XML; child 2 has no field. It is created through CreateInstance or
 * through HangBinder's registration.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Hang
{
    public class UI_SettingItem : GComponent
    {
        public GComboBox m_comboBox;
        public GTextField m_targetName;
        public GButton m_selection;
        public const string URL = "ui://9jlx5e6yorsn728";

        public static UI_SettingItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_SettingItem>(UIPackage.CreateObject("Hang", "SettingItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_comboBox = FairyILRObject.Cast<GComboBox>(GetChildAt(0));
            m_targetName = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_selection = FairyILRObject.Cast<GButton>(GetChildAt(3));
        }
    }
}
