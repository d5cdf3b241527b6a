/*
 * Binds the battle view's loader at child 2 and its first transition after FairyGUI builds the
 * view; both lookups rely on base.ConstructFromXML having run first.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.HangBattle
{
    public class UI_HangBattleView : GComponent
    {
        public GLoader m_fightview;
        public Transition m_floatLight;
        public const string URL = "ui://ex6kw89ji31p3";

        public static UI_HangBattleView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HangBattleView>(UIPackage.CreateObject("HangBattle", "HangBattleView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_fightview = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            // Transitions are indexed in their own list, separate from children, so index 0 here
            // is unrelated to child 0.
            m_floatLight = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
        }
    }
}
