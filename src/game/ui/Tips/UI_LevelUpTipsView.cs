/*
 * Wraps the level-up tips view, which pairs old and new values for main city level and battle
 * token level in four text fields read from children 2 to 5.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Tips
{
    public class UI_LevelUpTipsView : GComponent
    {
        public GTextField m_oldMainCityLevel;
        public GTextField m_oldBattleTokenLevel;
        public GTextField m_newMainCityLevel;
        public GTextField m_newBattleTokenLevel;
        public const string URL = "ui://tiv80olik46i0";

        public static UI_LevelUpTipsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_LevelUpTipsView>(UIPackage.CreateObject("Tips", "LevelUpTipsView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The order is old city, old token, new city, new token, so each old value sits two
            // indices before its new counterpart, for example child 2 and child 4.
            m_oldMainCityLevel = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_oldBattleTokenLevel = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_newMainCityLevel = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_newBattleTokenLevel = FairyILRObject.Cast<GTextField>(GetChildAt(5));
        }
    }
}
