/*
 * Typed wrapper for one difficulty entry. The base class builds it from package XML, and
 * ConstructFromXML then caches two controllers and six children by index.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.PlayExpedition
{
    public class UI_DifficultyItem : GComponent
    {
        public Controller m_lock;
        public Controller m_haveCount;
        public GTextField m_needPower;
        public GButton m_goBtn;
        public GLoader m_bg;
        public GTextField m_difficulty;
        public GProgressBar m_profressBar;
        public GTextField m_firstReward;
        public const string URL = "ui://1dscbjm8hr493";

        public static UI_DifficultyItem CreateInstance()
        {
            return (UI_DifficultyItem)UIPackage.CreateObject("PlayExpedition", "DifficultyItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are indexed separately from children, so controllers 0 and 1 do not
            // refer to the children below.
            m_lock = GetControllerAt(0);
            m_haveCount = GetControllerAt(1);
            // Child 0 and children 5 to 9 are not bound to fields.
            m_needPower = (GTextField)GetChildAt(1);
            m_goBtn = (GButton)GetChildAt(2);
            m_bg = (GLoader)GetChildAt(3);
            m_difficulty = (GTextField)GetChildAt(4);
            m_profressBar = (GProgressBar)GetChildAt(10);
            m_firstReward = (GTextField)GetChildAt(11);
        }
    }
}
