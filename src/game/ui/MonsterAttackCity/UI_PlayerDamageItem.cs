/*
 * Typed wrapper for a PlayerDamageItem entry that holds a name, a damage number and a transition.
 * ConstructFromXML caches children 0 and 1 and the first transition after the base setup.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MonsterAttackCity
{
    public class UI_PlayerDamageItem : GComponent
    {
        public GTextField m_name;
        public GTextField m_damageNum;
        public Transition m_movie;
        public const string URL = "ui://yo3c329qqa49q";

        public static UI_PlayerDamageItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_PlayerDamageItem>(UIPackage.CreateObject("MonsterAttackCity", "PlayerDamageItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(0));
            m_damageNum = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            // Transition index 0 must exist in the package. The movie field keeps it so callers
            // can play it on this entry.
            m_movie = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
        }
    }
}
