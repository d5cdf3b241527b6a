/*
 * Typed wrapper for the bag popup. After the base build, ConstructFromXML caches the title, the
 * close and confirm buttons and the list at children 4, 6, 7 and 8.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.PlayExpeditionBagPopup
{
    public class UI_PlayExpeditionBagPopupView : GComponent
    {
        public GTextField m_title;
        public GButton m_closeBtn;
        public GButton m_confirmBtn;
        public GList m_list;
        public const string URL = "ui://phthc7dml3w10";

        public static UI_PlayExpeditionBagPopupView CreateInstance()
        {
            return (UI_PlayExpeditionBagPopupView)UIPackage.CreateObject("PlayExpeditionBagPopup", "PlayExpeditionBagPopupView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Indices 0 to 3 and 5 are unbound, so inserting a child before index 8 in the package
            // shifts every lookup here.
            m_title = (GTextField)GetChildAt(4);
            m_closeBtn = (GButton)GetChildAt(6);
            m_confirmBtn = (GButton)GetChildAt(7);
            m_list = (GList)GetChildAt(8);
        }
    }
}
