/*
 * Binds one entry of the hero star-up requirements when FairyGUI constructs the component: an icon
 * component and two text fields, taken from child indices 0 to 2.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.NewHero
{
    /// <summary>
    /// Generated from FairyGUI Designer,don't change this code,otherwise the modification will lost when the file recompiled.
    /// </summary>
    public class UI_HeroStarUpItem : GComponent
    {
        public GComponent m_itemIcon;
        public GTextField m_needText;
        public GTextField m_needName;
        public const string URL = "ui://igdvez7kx7aqk";

        public static UI_HeroStarUpItem CreateInstance()
        {
            // Creates the item from the NewHero package, which has to be loaded first. The result
            // is the UI_HeroStarUpItem subclass only if an extension is registered for its URL.
            return FairyILRObject.Cast<UI_HeroStarUpItem>(UIPackage.CreateObject("NewHero", "HeroStarUpItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_itemIcon = FairyILRObject.Cast<GComponent>(this.GetChildAt(0));
            m_needText = FairyILRObject.Cast<GTextField>(this.GetChildAt(1));
            m_needName = FairyILRObject.Cast<GTextField>(this.GetChildAt(2));
        }
    }
}
