/*
 * Typed wrapper for the prepare war tips view. It caches the close and cancel buttons and an
 * embedded hero slot by child index after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using game.ui;
using game.ui.InheritingResonance;

namespace game.ui.InheritingResonance
{
    /// <summary>
    /// Generated from FairyGUI
    /// </summary>   
    public class UI_PrepareWarTipsView : GComponent
    {
        public GButton m_closeBtn;
        public UI_PreHeroItem m_hero;
        public GButton m_cancelBtn;
        public const string URL = "ui://vwz41relnxtq75e";
        public static UI_PrepareWarTipsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PrepareWarTipsView>(UIPackage.CreateObject("InheritingResonance", "PrepareWarTipsView"));
        }

        public override void ConstructFromXML(XML xml)
        {

            base.ConstructFromXML(xml);

            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            // Child 7 has to be created as UI_PreHeroItem, which needs that class registered for
            // its URL with the factory beforehand.
            m_hero = FairyILRObject.Cast<UI_PreHeroItem>(GetChildAt(7));
            m_cancelBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
        }
    }
}
