/*
 * Binds the Hang view's two controllers, its confirm and close buttons, a settings container and
 * four setting rows after FairyGUI builds it. Inside this namespace the rows resolve to
 * game.ui.Hang.UI_SettingItem.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Hang
{
    public class UI_HangView : GComponent
    {
        public Controller m_speed;
        public Controller m_selectIndex2;
        public GButton m_confirmBtn;
        public GButton m_closeBtn;
        public GComponent m_arraySetting;
        public UI_SettingItem m_setting0;
        public UI_SettingItem m_setting1;
        public UI_SettingItem m_setting2;
        public UI_SettingItem m_setting3;
        public const string URL = "ui://9jlx5e6ydjje0";

        public static UI_HangView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HangView>(UIPackage.CreateObject("Hang", "HangView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_speed = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_selectIndex2 = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
            m_arraySetting = FairyILRObject.Cast<GComponent>(GetChildAt(10));
            // Indices 14 to 17 hold the four rows in order; they are UI_SettingItem only if
            // HangBinder registered that extension before this view was built.
            m_setting0 = FairyILRObject.Cast<UI_SettingItem>(GetChildAt(14));
            m_setting1 = FairyILRObject.Cast<UI_SettingItem>(GetChildAt(15));
            m_setting2 = FairyILRObject.Cast<UI_SettingItem>(GetChildAt(16));
            m_setting3 = FairyILRObject.Cast<UI_SettingItem>(GetChildAt(17));
        }
    }
}
