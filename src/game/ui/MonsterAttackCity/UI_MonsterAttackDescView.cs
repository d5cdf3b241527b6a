/*
 * Typed wrapper for the MonsterAttackDescView panel. After the base setup, ConstructFromXML caches
 * its text field for callers to fill with description text.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MonsterAttackCity
{
    public class UI_MonsterAttackDescView : GComponent
    {
        public GTextField m_context;
        public const string URL = "ui://yo3c329qg7903";

        public static UI_MonsterAttackDescView CreateInstance()
        {
            return FairyILRObject.Cast<UI_MonsterAttackDescView>(UIPackage.CreateObject("MonsterAttackCity", "MonsterAttackDescView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 and 1 are unbound; the text is the third child in display order.
            m_context = FairyILRObject.Cast<GTextField>(GetChildAt(2));
        }
    }
}
