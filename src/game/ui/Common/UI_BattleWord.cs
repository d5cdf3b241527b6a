/*
 * Wraps a Common package component that holds a text field and a loader, binding them to fields
 * after FairyGUI builds it. Children 0 and 1 must keep that order and those types, or the casts
 * throw.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_BattleWord : GComponent
    {
        public GTextField m_content;
        public GLoader m_type;
        public const string URL = "ui://2euksgyi9liqaq";

        public static UI_BattleWord CreateInstance()
        {
            return (UI_BattleWord)UIPackage.CreateObject("Common", "BattleWord");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_content = (GTextField)GetChildAt(0);
            m_type = (GLoader)GetChildAt(1);
        }
    }
}
