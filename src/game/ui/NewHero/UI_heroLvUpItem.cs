/*
 * Binds one entry of the hero level-up list once FairyGUI has built the component: a component
 * slot and three text fields, fetched from child indices 0 to 3.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.NewHero
{
    /// <summary>
    /// Generated from FairyGUI Designer,don't change this code,otherwise the modification will lost when the file recompiled.
    /// </summary>
    public class UI_heroLvUpItem : GComponent
    {
        public GComponent m_item;
        public GTextField m_name;
        public GTextField m_expNum;
        public GTextField m_expendNum;
        public const string URL = "ui://igdvez7kx7aqc";

        public static UI_heroLvUpItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_heroLvUpItem>(UIPackage.CreateObject("NewHero", "heroLvUpItem"));
        }

        /// <summary>
        /// FairyGUI calls this while building the component from the package. The fields stay null
        /// until construction finishes, and this class never reassigns them afterwards.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_item = FairyILRObject.Cast<GComponent>(this.GetChildAt(0));
            m_name = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
            m_expNum = FairyILRObject.Cast<GTextField>(this.GetChildAt(2));
            m_expendNum = FairyILRObject.Cast<GTextField>(this.GetChildAt(3));
        }
    }
}
