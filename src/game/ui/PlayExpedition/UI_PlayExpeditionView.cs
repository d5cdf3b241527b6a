/*
 * Typed wrapper for the main expedition view. After the base build, ConstructFromXML caches nine
 * children by index in one contiguous run from 8 to 16, while children 0 to 7 stay unbound.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.PlayExpedition
{
    public class UI_PlayExpeditionView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_passMaxDifficulty;
        public GTextField m_openTime;
        public GTextField m_restCount;
        public GTextField m_globalPassPercent;
        public GList m_list;
        public GButton m_helpBtn;
        public GButton m_addRestCountBtn;
        public GComponent m_privilegedPlayer;
        public const string URL = "ui://1dscbjm8hr490";

        public static UI_PlayExpeditionView CreateInstance()
        {
            return (UI_PlayExpeditionView)UIPackage.CreateObject("PlayExpedition", "PlayExpeditionView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = (GButton)GetChildAt(8);
            m_passMaxDifficulty = (GTextField)GetChildAt(9);
            m_openTime = (GTextField)GetChildAt(10);
            m_restCount = (GTextField)GetChildAt(11);
            m_globalPassPercent = (GTextField)GetChildAt(12);
            m_list = (GList)GetChildAt(13);
            m_helpBtn = (GButton)GetChildAt(14);
            m_addRestCountBtn = (GButton)GetChildAt(15);
            // Cast only to GComponent, so whatever component sits at index 16 is accepted, and its
            // own children must be reached through its API.
            m_privilegedPlayer = (GComponent)GetChildAt(16);
        }
    }
}
