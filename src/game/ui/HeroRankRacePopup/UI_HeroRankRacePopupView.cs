/*
 * Typed wrapper for the hero rank race popup. Once the base class has built the children from
 * package data, it caches the state controller, the close and get buttons, the time and content
 * text, and the item list.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using game.ui;

namespace game.ui.HeroRankRacePopup
{
    /// <summary>
    /// Generated from FairyGUI
    /// </summary>   
    public class UI_HeroRankRacePopupView : GComponent
    {
        public Controller m_state;
        public GButton m_closeBtn;
        public GTextField m_time;
        public GButton m_getBtn;
        public GList m_itemList;
        public GTextField m_content;
        public const string URL = "ui://el572u0xiqlk1";
        public static UI_HeroRankRacePopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroRankRacePopupView>(UIPackage.CreateObject("HeroRankRacePopup", "HeroRankRacePopupView"));
        }

        public override void ConstructFromXML(XML xml)
        {

            base.ConstructFromXML(xml);

            // GetControllerAt takes a controller index, not a child index, so m_state is the first
            // controller defined on the component.
            m_state = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_time = FairyILRObject.Cast<GTextField>(GetChildAt(11));
            m_getBtn = FairyILRObject.Cast<GButton>(GetChildAt(12));
            m_itemList = FairyILRObject.Cast<GList>(GetChildAt(13));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(15));
        }
    }
}
