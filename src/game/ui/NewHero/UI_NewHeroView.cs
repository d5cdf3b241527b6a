/*
 * Binds the hero panel's tab controller, close button and an embedded UI_HeroFosterView when the
 * component is constructed, looking each one up by its index.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.NewHero
{
    /// <summary>
    /// Generated from FairyGUI Designer,don't change this code,otherwise the modification will lost when the file recompiled.
    /// </summary>
    public class UI_NewHeroView : GComponent
    {
        public Controller m_tab;
        public GButton m_closeBtn;
        public UI_HeroFosterView m_lvUp;
        public const string URL = "ui://igdvez7kx7aq0";

        public static UI_NewHeroView CreateInstance()
        {
            return FairyILRObject.Cast<UI_NewHeroView>(UIPackage.CreateObject("NewHero", "NewHeroView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_tab = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(4));
            // This cast assumes child 5 was itself created as UI_HeroFosterView, which needs that
            // child's extension to be registered before the panel is built.
            m_lvUp = FairyILRObject.Cast<UI_HeroFosterView>(this.GetChildAt(5));
        }
    }
}
