/*
 * Typed wrapper for a MonsterContext row with three text fields: a rank number, a damage value and
 * a name. ConstructFromXML caches them from children 0 to 2.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MonsterAttackCity
{
    public class UI_MonsterContext : GComponent
    {
        public GTextField m_number;
        public GTextField m_damageText;
        public GTextField m_nameText;
        public const string URL = "ui://yo3c329qg7902";

        public static UI_MonsterContext CreateInstance()
        {
            return FairyILRObject.Cast<UI_MonsterContext>(UIPackage.CreateObject("MonsterAttackCity", "MonsterContext"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Lookups are positional, so the order number, damage, name must stay in step with the
            // package's display order.
            m_number = FairyILRObject.Cast<GTextField>(GetChildAt(0));
            m_damageText = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_nameText = FairyILRObject.Cast<GTextField>(GetChildAt(2));
        }
    }
}
