/*
 * Typed wrapper for one hero slot in the inheriting resonance screens. After base construction it
 * caches, by fixed index, the first controller, the add and lock loaders, the hero head button,
 * the name and time text, three type loaders and the group holding the hero parts.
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
    public class UI_PreHeroItem : GComponent
    {
        public Controller m_isAddBtn;
        public GLoader m_addBtn;
        public GLoader m_lockBtn;
        public GButton m_heroHeadBtn;
        public GTextField m_name;
        public GLoader m_damageType;
        public GLoader m_jobType;
        public GLoader m_campType;
        public GGroup m_heroGroup;
        public GTextField m_time;
        public const string URL = "ui://vwz41relav8p2";
        public static UI_PreHeroItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_PreHeroItem>(UIPackage.CreateObject("InheritingResonance", "PreHeroItem"));
        }

        public override void ConstructFromXML(XML xml)
        {

            base.ConstructFromXML(xml);

            // m_isAddBtn is the component's first controller, looked up by controller index rather
            // than by child index.
            m_isAddBtn = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_addBtn = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_lockBtn = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_heroHeadBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_damageType = FairyILRObject.Cast<GLoader>(GetChildAt(5));
            m_jobType = FairyILRObject.Cast<GLoader>(GetChildAt(6));
            m_campType = FairyILRObject.Cast<GLoader>(GetChildAt(7));
            // A GGroup is itself a child in the display list, so it takes an index (8) like the
            // objects it groups.
            m_heroGroup = FairyILRObject.Cast<GGroup>(GetChildAt(8));
            m_time = FairyILRObject.Cast<GTextField>(GetChildAt(9));
        }
    }
}
