/*
 * Typed wrapper for the prepare war view. It exposes the close button (child 5) and the hero list
 * (child 6) once the base component has built its children from package data.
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
    public class UI_PrepareWarView : GComponent
    {
        public GButton m_closeBtn;
        public GList m_heroList;
        public const string URL = "ui://vwz41relnxtq75c";
        public static UI_PrepareWarView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PrepareWarView>(UIPackage.CreateObject("InheritingResonance", "PrepareWarView"));
        }

        public override void ConstructFromXML(XML xml)
        {

            base.ConstructFromXML(xml);

            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_heroList = FairyILRObject.Cast<GList>(GetChildAt(6));
        }
    }
}
