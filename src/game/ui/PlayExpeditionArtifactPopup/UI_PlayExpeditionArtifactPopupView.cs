/*
 * Typed wrapper for the artifact popup. After the base build, ConstructFromXML caches the title,
 * the content, three buttons and the cost list by child index.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.PlayExpeditionArtifactPopup
{
    public class UI_PlayExpeditionArtifactPopupView : GComponent
    {
        public GTextField m_title;
        public GButton m_closeBtn;
        public GTextField m_content;
        public GButton m_confirmBtn;
        public GButton m_cancelBtn;
        public GList m_costItems;
        public const string URL = "ui://p1ws2kq3l3w10";

        public static UI_PlayExpeditionArtifactPopupView CreateInstance()
        {
            return (UI_PlayExpeditionArtifactPopupView)UIPackage.CreateObject("PlayExpeditionArtifactPopup", "PlayExpeditionArtifactPopupView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 2, 4, 5 and 8 stay unbound, and only these six indices are read.
            m_title = (GTextField)GetChildAt(3);
            m_closeBtn = (GButton)GetChildAt(6);
            m_content = (GTextField)GetChildAt(7);
            m_confirmBtn = (GButton)GetChildAt(9);
            m_cancelBtn = (GButton)GetChildAt(10);
            m_costItems = (GList)GetChildAt(11);
        }
    }
}
