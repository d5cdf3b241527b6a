/*
 * Binds a HangRewordPopup setting row's combo box, label and selection button, at children 0, 1
 * and 3, after FairyGUI builds it. Its URL and package differ from the Hang class of the same
 * name, so each package's rows are created as their own type.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.HangRewordPopup
{
    public class UI_SettingItem : GComponent
    {
        public GComboBox m_comboBox;
        public GTextField m_targetName;
        public GButton m_selection;
        public const string URL = "ui://fwyf9ik4snapi";

        public static UI_SettingItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_SettingItem>(UIPackage.CreateObject("HangRewordPopup", "SettingItem"));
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
