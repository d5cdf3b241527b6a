/*
 * Wraps the Common package's HintPreview component: a close button, title and content text, and
 * three UI_lookVideoBtn children. Callers use the m_Buttons controller, read from controller index
 * 0, to work with the button row.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_HintPreview : GComponent
    {
        public Controller m_Buttons;
        public GButton m_closeBtn;
        public GTextField m_title;
        public GTextField m_content;
        public UI_lookVideoBtn m_btn0;
        public UI_lookVideoBtn m_btn1;
        public UI_lookVideoBtn m_btn2;
        public const string URL = "ui://2euksgyic2w574";

        public static UI_HintPreview CreateInstance()
        {
            return FairyILRObject.Cast<UI_HintPreview>(UIPackage.CreateObject("Common", "HintPreview"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Buttons = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // The bound children sit at indices 2, 4, 7, 8, 9 and 10. The gaps at 0, 1, 3, 5 and 6
            // are layout children without fields.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            // m_btn0 to m_btn2 map to three consecutive children, 8 to 10, so their order in the
            // layout decides which field each button lands in.
            m_btn0 = FairyILRObject.Cast<UI_lookVideoBtn>(GetChildAt(8));
            m_btn1 = FairyILRObject.Cast<UI_lookVideoBtn>(GetChildAt(9));
            m_btn2 = FairyILRObject.Cast<UI_lookVideoBtn>(GetChildAt(10));
        }
    }
}
