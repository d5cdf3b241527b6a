/*
 * Wraps the Web package's WebView component and caches its refresh and close buttons after the
 * base class has constructed the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Web
{
    public class UI_WebView : GComponent
    {
        public GButton m_refreshBtn;
        public GButton m_closeBtn;
        public const string URL = "ui://9utaix0roon90";

        public static UI_WebView CreateInstance()
        {
            return (UI_WebView)UIPackage.CreateObject("Web", "WebView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The two buttons are the first two children, in this order.
            m_refreshBtn = (GButton)GetChildAt(0);
            m_closeBtn = (GButton)GetChildAt(1);
        }
    }
}
