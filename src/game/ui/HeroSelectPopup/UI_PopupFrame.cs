/*
 * Typed wrapper for the popup frame that the hero select view holds as its window. It caches the
 * close button and the title text by child index after the base component builds its children.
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
    public class UI_PopupFrame : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_title;
        public const string URL = "ui://az29g6jip1a71";
        public static UI_PopupFrame CreateInstance()
        {
            return FairyILRObject.Cast<UI_PopupFrame>(UIPackage.CreateObject("HeroSelectPopup", "PopupFrame"));
        }

        public override void ConstructFromXML(XML xml)
        {

            base.ConstructFromXML(xml);

            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(4));
        }
    }
}
