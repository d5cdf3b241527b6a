/*
 * Wraps the expedition help panel and binds only its text field at child index 2 after the base
 * build; the other children stay reachable only through GetChildAt.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.PlayExpedition
{
    public class UI_PlayExpeditionHelpView : GComponent
    {
        public GTextField m_content;
        public const string URL = "ui://1dscbjm8hr492";

        public static UI_PlayExpeditionHelpView CreateInstance()
        {
            return (UI_PlayExpeditionHelpView)UIPackage.CreateObject("PlayExpedition", "PlayExpeditionHelpView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_content = (GTextField)GetChildAt(2);
        }
    }
}
