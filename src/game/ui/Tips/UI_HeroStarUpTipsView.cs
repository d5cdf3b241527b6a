/*
 * Wraps the hero star-up tips panel: ConstructFromXML maps children 3 through 9 and 11 onto an
 * attribute list, a nested star-up item and level and fight-power text fields, while children 0 to
 * 2 and 10 stay unbound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Tips
{
    public class UI_HeroStarUpTipsView : GComponent
    {
        public GList m_attrList;
        public UI_StarUpItem m_starUp;
        public GTextField m_currentMaxLv;
        public GTextField m_nextMaxLv;
        public GTextField m_fightPowerText;
        public GTextField m_originalFightPower;
        public GTextField m_currentFightPower;
        public GTextField m_liftNum;
        public const string URL = "ui://tiv80olipw5z1g";

        public static UI_HeroStarUpTipsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroStarUpTipsView>(UIPackage.CreateObject("Tips", "HeroStarUpTipsView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_attrList = FairyILRObject.Cast<GList>(GetChildAt(3));
            // This cast yields a UI_StarUpItem only if that item's URL was registered with
            // UIObjectFactory before the panel was created; otherwise the child is a plain
            // GComponent.
            m_starUp = FairyILRObject.Cast<UI_StarUpItem>(GetChildAt(4));
            m_currentMaxLv = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_nextMaxLv = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_fightPowerText = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_originalFightPower = FairyILRObject.Cast<GTextField>(GetChildAt(8));
            m_currentFightPower = FairyILRObject.Cast<GTextField>(GetChildAt(9));
            // Index 11 follows 9 directly, because child 10 is skipped.
            m_liftNum = FairyILRObject.Cast<GTextField>(GetChildAt(11));
        }
    }
}
