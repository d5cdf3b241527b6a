/*
 * Binds the HangRewordPopup view's two controllers, its close, claim, help and save buttons, the
 * cost tip, count and time texts, a list and four setting rows once FairyGUI builds it.
 * CreateInstance creates it from the HangRewordPopup package, and the fields stay null until
 * ConstructFromXML runs.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.HangRewordPopup
{
    public class UI_HangRewordPopupView : GComponent
    {
        public Controller m_isBigVip;
        public Controller m_isOpenAD;
        public GButton m_closeBtn;
        public GButton m_getBtn;
        public GButton m_doubleGetBtn;
        public GButton m_tripleGetBtn;
        public GRichTextField m_costGetTip;
        public GTextField m_equipCount;
        public GTextField m_time;
        public GButton m_hangHelpBtn;
        public GButton m_dropHelpBtn;
        public GList m_list;
        public GButton m_saveSettingBtn;
        public UI_SettingItem m_setting0;
        public UI_SettingItem m_setting1;
        public UI_SettingItem m_setting2;
        public UI_SettingItem m_setting3;
        public GTextField m_bigVipTip;
        public const string URL = "ui://fwyf9ik4snapa";

        public static UI_HangRewordPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HangRewordPopupView>(UIPackage.CreateObject("HangRewordPopup", "HangRewordPopupView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isBigVip = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_isOpenAD = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            // Children 0 to 10 and 26 have no field, and the first bound child is at 11, so adding
            // a child ahead of it in the editor shifts every index here.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
            m_getBtn = FairyILRObject.Cast<GButton>(GetChildAt(12));
            m_doubleGetBtn = FairyILRObject.Cast<GButton>(GetChildAt(13));
            m_tripleGetBtn = FairyILRObject.Cast<GButton>(GetChildAt(14));
            // This tip is bound as a GRichTextField, while the other texts are GTextField.
            m_costGetTip = FairyILRObject.Cast<GRichTextField>(GetChildAt(15));
            m_equipCount = FairyILRObject.Cast<GTextField>(GetChildAt(16));
            m_time = FairyILRObject.Cast<GTextField>(GetChildAt(17));
            m_hangHelpBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
            m_dropHelpBtn = FairyILRObject.Cast<GButton>(GetChildAt(19));
            m_list = FairyILRObject.Cast<GList>(GetChildAt(20));
            m_saveSettingBtn = FairyILRObject.Cast<GButton>(GetChildAt(21));
            // UI_SettingItem resolves to game.ui.HangRewordPopup.UI_SettingItem here, not the Hang
            // class, because of namespace lookup; the child has that type only if its extension
            // was registered before this view was built.
            m_setting0 = FairyILRObject.Cast<UI_SettingItem>(GetChildAt(22));
            m_setting1 = FairyILRObject.Cast<UI_SettingItem>(GetChildAt(23));
            m_setting2 = FairyILRObject.Cast<UI_SettingItem>(GetChildAt(24));
            m_setting3 = FairyILRObject.Cast<UI_SettingItem>(GetChildAt(25));
            m_bigVipTip = FairyILRObject.Cast<GTextField>(GetChildAt(27));
        }
    }
}
