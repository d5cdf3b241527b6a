/*
 * Typed handle for the Tips package's nickname-change dialog. Once the package XML has built the
 * children, ConstructFromXML caches the buttons, the text input, the cost text and the currency
 * loader by their child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Tips
{
    public class UI_ChangeNickNameView : GComponent
    {
        public GButton m_closeBtn;
        public GTextInput m_nickText;
        public GTextField m_consumeNumText;
        public GButton m_confirmBtn;
        public GLoader m_currencyImg;
        public const string URL = "ui://tiv80oliket669";

        public static UI_ChangeNickNameView CreateInstance()
        {
            // The cast succeeds only if TipsBinder.BindAll has registered URL first; otherwise
            // CreateObject returns a plain GComponent and the cast throws InvalidCastException.
            return (UI_ChangeNickNameView)UIPackage.CreateObject("Tips", "ChangeNickNameView");
        }

        public override void ConstructFromXML(XML xml)
        {
            // Must run first, because it creates the children that GetChildAt reads below.
            base.ConstructFromXML(xml);

            // Children 0 and 2–6 are left unbound. Each index must match the package's display
            // order, or the cast throws or picks up the wrong child.
            m_closeBtn = (GButton)GetChildAt(1);
            m_nickText = (GTextInput)GetChildAt(7);
            m_consumeNumText = (GTextField)GetChildAt(8);
            m_confirmBtn = (GButton)GetChildAt(9);
            m_currencyImg = (GLoader)GetChildAt(10);
        }
    }
}
