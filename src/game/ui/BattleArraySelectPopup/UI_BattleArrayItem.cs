/*
 * Typed wrapper for BattleArrayItem, which derives from GButton so that base construction sets up
 * its button behaviour.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArraySelectPopup
{
    public class UI_BattleArrayItem : GButton
    {
        public const string URL = "ui://0dga4a7ik6j5p9";
 
        public static UI_BattleArrayItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_BattleArrayItem>(UIPackage.CreateObject("BattleArraySelectPopup", "BattleArrayItem"));
        }

        public GLoader m_content;

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Only one child is exposed: the loader at index 0.
            m_content = FairyILRObject.Cast<GLoader>(GetChildAt(0));
        }
    }
}
