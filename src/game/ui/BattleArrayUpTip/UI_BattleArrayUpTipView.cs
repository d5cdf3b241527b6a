/*
 * Typed wrapper for the BattleArrayUpTip view, exposing only its content text field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArrayUpTip
{
    public class UI_BattleArrayUpTipView : GComponent
    {
        public const string URL = "ui://1uhv35gxe58r0";
 
        public static UI_BattleArrayUpTipView CreateInstance()
        {
            return FairyILRObject.Cast<UI_BattleArrayUpTipView>(UIPackage.CreateObject("BattleArrayUpTip", "BattleArrayUpTipView"));
        }

        public GTextField m_content;

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 and 1 are not exposed. The text field is child 2.
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(2));
        }
    }
}
