/*
 * Typed handle for the hero-awaken result popup. It binds an attribute list, a nested star row,
 * and texts for the old and new fight power and the amount gained.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Tips
{
    public class UI_HeroAwakenUpTipsView : GComponent
    {
        public GList m_attrList;
        public UI_StarUpItem m_starUp;
        public GTextField m_fightPowerText;
        public GTextField m_originalFightPower;
        public GTextField m_currentFightPower;
        public GTextField m_liftNum;
        public const string URL = "ui://tiv80olipw5z1h";

        public static UI_HeroAwakenUpTipsView CreateInstance()
        {
            return (UI_HeroAwakenUpTipsView)UIPackage.CreateObject("Tips", "HeroAwakenUpTipsView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_attrList = (GList)GetChildAt(3);
            // The cast needs the UI_StarUpItem registration from TipsBinder.
            m_starUp = (UI_StarUpItem)GetChildAt(4);
            m_fightPowerText = (GTextField)GetChildAt(5);
            m_originalFightPower = (GTextField)GetChildAt(6);
            m_currentFightPower = (GTextField)GetChildAt(7);
            // Child 8 is skipped, so the gain text sits at 9, not 8.
            m_liftNum = (GTextField)GetChildAt(9);
        }
    }
}
