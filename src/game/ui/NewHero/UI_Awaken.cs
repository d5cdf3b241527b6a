/*
 * Wraps the NewHero Awaken component, exposing its first child as a list and its second as a
 * button. CreateInstance builds it through UIPackage, and ConstructFromXML fills both fields after
 * the base class constructs the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.NewHero
{
    public class UI_Awaken : GComponent
    {
        public GList m_awakenList;
        public GButton m_awakenBtn;
        public const string URL = "ui://igdvez7kx7aqr";

        public static UI_Awaken CreateInstance()
        {
            return FairyILRObject.Cast<UI_Awaken>(FairyGUI.UIPackage.CreateObject("NewHero", "Awaken"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_awakenList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(0));
            m_awakenBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(1));
        }
    }
}
