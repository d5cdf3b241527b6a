/*
 * Typed wrapper for the hero select popup. ConstructFromXML runs after the base class builds the
 * children, then caches the frame, the count text, the list and the button by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using game.ui;

namespace game.ui.HeroSelectPopup
{
    /// <summary>
    /// Generated from FairyGUI
    /// </summary>   
    public class UI_HeroSelectPopupView : GComponent
    {
        public UI_PopupFrame m_window;
        public GTextField m_count;
        public GList m_list;
        public GButton m_btn;
        public const string URL = "ui://az29g6jip1a70";
        public static UI_HeroSelectPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroSelectPopupView>(UIPackage.CreateObject("HeroSelectPopup", "HeroSelectPopupView"));
        }

        public override void ConstructFromXML(XML xml)
        {

            base.ConstructFromXML(xml);

            // Child 0 has to be created as UI_PopupFrame, which depends on
            // HeroSelectPopupBinder.BindAll having registered that URL before the view is built.
            m_window = FairyILRObject.Cast<UI_PopupFrame>(GetChildAt(0));
            m_count = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_list = FairyILRObject.Cast<GList>(GetChildAt(3));
            m_btn = FairyILRObject.Cast<GButton>(GetChildAt(5));
        }
    }
}
