/*
 * Typed progress bar for the monster's HP. The base GProgressBar setup runs first, and then
 * ConstructFromXML caches the background graph.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MonsterAttackCity
{
    public class UI_MonsterHpProBar : GProgressBar
    {
        public GGraph m_bg;
        public const string URL = "ui://yo3c329qt6ebr";

        public static UI_MonsterHpProBar CreateInstance()
        {
            return FairyILRObject.Cast<UI_MonsterHpProBar>(UIPackage.CreateObject("MonsterAttackCity", "MonsterHpProBar"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is the lowest child in display order, so this graph is drawn behind the rest
            // of the bar.
            m_bg = FairyILRObject.Cast<GGraph>(GetChildAt(0));
        }
    }
}
