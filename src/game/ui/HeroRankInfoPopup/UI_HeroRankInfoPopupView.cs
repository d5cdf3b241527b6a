/*
 * Typed wrapper for the hero rank info popup. After the base class builds the children from
 * package data, ConstructFromXML caches the title, the close button, the rank, award and privilege
 * text, and the rank word component by fixed child index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using game.ui;

namespace game.ui.HeroRankInfoPopup
{
    /// <summary>
    /// Generated from FairyGUI
    /// </summary>   
    public class UI_HeroRankInfoPopupView : GComponent
    {
        public GTextField m_title;
        public GButton m_closeBtn;
        public GTextField m_rankContent;
        public GComponent m_rankWord;
        public GTextField m_awardContent;
        public GTextField m_privilegeContent;
        public const string URL = "ui://kksfsaiaczx50";
        public static UI_HeroRankInfoPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroRankInfoPopupView>(UIPackage.CreateObject("HeroRankInfoPopup", "HeroRankInfoPopupView"));
        }

        /// <summary>
        /// The indexes start at 9 and skip 10, 12 to 17 and 21; those children stay reachable only
        /// through GetChildAt.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {

            base.ConstructFromXML(xml);

            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(9));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
            m_rankContent = FairyILRObject.Cast<GTextField>(GetChildAt(18));
            m_rankWord = FairyILRObject.Cast<GComponent>(GetChildAt(19));
            m_awardContent = FairyILRObject.Cast<GTextField>(GetChildAt(20));
            m_privilegeContent = FairyILRObject.Cast<GTextField>(GetChildAt(22));
        }
    }
}
