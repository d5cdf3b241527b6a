/*
 * Wraps the login hint popup, binding its rich-text content at child 1 and its close button at
 * child 2 after the base class builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_LoginHintView : GComponent
    {
        public GRichTextField m_content;
        public GButton m_closeBtn;
        public const string URL = "ui://67uj25qxr81l4e";

        public static UI_LoginHintView CreateInstance()
        {
            return (UI_LoginHintView)UIPackage.CreateObject("Register", "LoginHintView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is not bound.
            m_content = (GRichTextField)this.GetChildAt(1);
            m_closeBtn = (GButton)this.GetChildAt(2);
        }
    }
}
