/*
 * Wraps the WebContainerView component and caches its refresh and close buttons once the base
 * class has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WebContainer
{
    public class UI_WebContainerView : GComponent
    {
        public GButton m_refreshBtn;
        public GButton m_closeBtn;
        public const string URL = "ui://9utaix0roon90";

        public static UI_WebContainerView CreateInstance()
        {
            return (UI_WebContainerView)UIPackage.CreateObject("WebContainer", "WebContainerView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child zero is left unbound; the buttons sit at positions one and two.
            m_refreshBtn = (GButton)GetChildAt(1);
            m_closeBtn = (GButton)GetChildAt(2);
        }
    }
}
