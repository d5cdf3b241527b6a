/*
 * Wraps the TipsPopup component: a title, a content text and confirm and close buttons.
 * CreateInstance builds it from the Common package, and ConstructFromXML binds the four widgets by
 * child index.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_TipsPopup : GComponent
    {
        public GTextField m_title;
        public GTextField m_content;
        public GButton m_confirmBtn;
        public GButton m_closeBtn;
        /// <summary>
        /// URL gives the package item address; CreateInstance does not use it and looks the item up
        /// by package and component name.
        /// </summary>
        public const string URL = "ui://2euksgyirynwy2g";

        public static UI_TipsPopup CreateInstance()
        {
            return FairyILRObject.Cast<UI_TipsPopup>(UIPackage.CreateObject("Common", "TipsPopup"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 through 3 stay unbound, so adding or removing one of them shifts all four
            // indices below.
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
        }
    }
}
