/*
 * Wraps the NewHero HeroStarUp component, which UI_HeroFosterView embeds as m_heroStarUp. It
 * exposes child 0 as a button and child 1 as a list once the base ConstructFromXML has created
 * them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.NewHero
{
    public class UI_HeroStarUp : GComponent
    {
        public GButton m_starUpBtn;
        public GList m_starUpItemList;
        public const string URL = "ui://igdvez7kx7aqf";

        public static UI_HeroStarUp CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroStarUp>(FairyGUI.UIPackage.CreateObject("NewHero", "HeroStarUp"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_starUpBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(0));
            m_starUpItemList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(1));
        }
    }
}
