/*
 * Typed wrapper for the inheriting resonance view. Once the base class has built the children, it
 * caches the top tips text, the two hero lists and the close button by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using game.ui;

namespace game.ui.InheritingResonance
{
    /// <summary>
    /// Generated from FairyGUI
    /// </summary>   
    public class UI_InheritingResonanceView : GComponent
    {
        public GTextField m_topTips;
        public GList m_preHeroList;
        public GList m_shareHeroList;
        public GButton m_closeBtn;
        public const string URL = "ui://vwz41relav8p0";
        public static UI_InheritingResonanceView CreateInstance()
        {
            return FairyILRObject.Cast<UI_InheritingResonanceView>(UIPackage.CreateObject("InheritingResonance", "InheritingResonanceView"));
        }

        /// <summary>
        /// Children 0 to 4 and 6 to 8 have no field; changing the layout's child order breaks these
        /// fixed indexes.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {

            base.ConstructFromXML(xml);

            m_topTips = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_preHeroList = FairyILRObject.Cast<GList>(GetChildAt(9));
            m_shareHeroList = FairyILRObject.Cast<GList>(GetChildAt(10));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
        }
    }
}
