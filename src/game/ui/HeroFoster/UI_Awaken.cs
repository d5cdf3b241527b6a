/*
 * Wraps the Awaken component from the HeroFoster package and, once FairyGUI has built its
 * children, exposes the first two children as a list and a button.
 */
using FairyGUI;
using FairyGUI.Utils;
using game.ui.HeroFoster;

namespace game.ui.HeroFoster
{
    public class UI_Awaken : GComponent
    {
        public GList m_awakenList;
        public GButton m_awakenBtn;
        public const string URL = "ui://igdvez7kx7aqr";

        public static UI_Awaken CreateInstance()
        {
            return FairyILRObject.Cast<UI_Awaken>(UIPackage.CreateObject("HeroFoster", "Awaken"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The package layout fixes the child order, so index 0 must be the list and index 1
            // the button.
            m_awakenList = FairyILRObject.Cast<GList>(GetChildAt(0));
            m_awakenBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
        }
    }
}
