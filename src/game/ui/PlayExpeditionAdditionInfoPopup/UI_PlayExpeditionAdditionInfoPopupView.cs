/*
 * Typed wrapper for the attribute popup. After the base build, ConstructFromXML caches one
 * controller and five children by index.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.PlayExpeditionAdditionInfoPopup
{
    public class UI_PlayExpeditionAdditionInfoPopupView : GComponent
    {
        public Controller m_tab;
        public GButton m_closeBtn;
        public GButton m_confirmBtn;
        public GList m_totalAttr;
        public UI_DetailAttr m_detailAttr;
        public GTextField m_totalCount;
        public const string URL = "ui://pk9u2f2pl3w10";

        public static UI_PlayExpeditionAdditionInfoPopupView CreateInstance()
        {
            return (UI_PlayExpeditionAdditionInfoPopupView)UIPackage.CreateObject("PlayExpeditionAdditionInfoPopup", "PlayExpeditionAdditionInfoPopupView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is the only one cached, and controller and child indices are separate
            // sequences.
            m_tab = GetControllerAt(0);
            m_closeBtn = (GButton)GetChildAt(6);
            m_confirmBtn = (GButton)GetChildAt(7);
            m_totalAttr = (GList)GetChildAt(11);
            // This child is built during the base call, so UI_DetailAttr must already be
            // registered by the binder or the cast throws.
            m_detailAttr = (UI_DetailAttr)GetChildAt(12);
            m_totalCount = (GTextField)GetChildAt(13);
        }
    }
}
