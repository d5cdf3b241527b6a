/*
 * Typed handle for one row that compares an attribute's current and next values. It binds a name
 * and three numeric texts by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Tips
{
    public class UI_FightPowerUpItem : GComponent
    {
        public GTextField m_attrName;
        public GTextField m_currentNum;
        public GTextField m_nextNum;
        public GTextField m_leftNum;
        public const string URL = "ui://tiv80olipw5z8w";

        public static UI_FightPowerUpItem CreateInstance()
        {
            return (UI_FightPowerUpItem)UIPackage.CreateObject("Tips", "FightPowerUpItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 and 4 are skipped, so the bound indices run 1, 2, 3 and 5.
            m_attrName = (GTextField)GetChildAt(1);
            m_currentNum = (GTextField)GetChildAt(2);
            m_nextNum = (GTextField)GetChildAt(3);
            m_leftNum = (GTextField)GetChildAt(5);
        }
    }
}
