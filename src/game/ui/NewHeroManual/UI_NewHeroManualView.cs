/*
 * Wraps the NewHeroManual NewHeroManualView screen: a summary progress bar, the hero list and a
 * hero-bag button, bound from children 1 to 3 after the base class constructs them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.NewHeroManual
{
    public class UI_NewHeroManualView : GComponent
    {
        public GProgressBar m_sumProgressBar;
        public GList m_heroList;
        public GButton m_heroBagBtn;
        public const string URL = "ui://iwj7tqndxa580";

        public static UI_NewHeroManualView CreateInstance()
        {
            return FairyILRObject.Cast<UI_NewHeroManualView>(FairyGUI.UIPackage.CreateObject("NewHeroManual", "NewHeroManualView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 has no field, so binding starts at index 1.
            m_sumProgressBar = FairyILRObject.Cast<FairyGUI.GProgressBar>(GetChildAt(1));
            m_heroList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(2));
            m_heroBagBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(3));
        }
    }
}
