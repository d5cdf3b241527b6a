/*
 * Wraps the NewHeroManual QualityTitileItem component, which UI_HeroManualIcon holds as m_title.
 * It binds no children, only controller 0 as m_c1, after the base ConstructFromXML has loaded it.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.NewHeroManual
{
    public class UI_QualityTitileItem : GComponent
    {
        public Controller m_c1;
        public const string URL = "ui://iwj7tqndxa58p";

        public static UI_QualityTitileItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_QualityTitileItem>(FairyGUI.UIPackage.CreateObject("NewHeroManual", "QualityTitileItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
        }
    }
}
