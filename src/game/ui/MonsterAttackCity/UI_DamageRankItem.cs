/*
 * Binds the named parts of one damage-ranking row so game code can fill them in. When FairyGUI
 * builds the component, ConstructFromXML looks up a controller and seven children by their
 * position in the designed display list and stores them in public fields. CreateInstance builds a
 * standalone row from the MonsterAttackCity package.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.MonsterAttackCity
{
    /// <summary>
    /// Generated from FairyGUI Designer,don't change this code,otherwise the modification will lost when the file recompiled.
    /// </summary>
    public class UI_DamageRankItem : GComponent
    {
        public Controller m_type;
        public GImage m_bg;
        public GList m_awardList;
        public GGroup m_stageGroup;
        public GTextField m_damage;
        public GTextField m_name;
        public GComponent m_rank;
        public GTextField m_noRankTips;
        public const string URL = "ui://yo3c329qpbqc9";

        public static UI_DamageRankItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_DamageRankItem>(UIPackage.CreateObject("MonsterAttackCity", "DamageRankItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_bg = FairyILRObject.Cast<GImage>(this.GetChildAt(0));
            m_awardList = FairyILRObject.Cast<GList>(this.GetChildAt(1));
            m_stageGroup = FairyILRObject.Cast<GGroup>(this.GetChildAt(2));
            m_damage = FairyILRObject.Cast<GTextField>(this.GetChildAt(3));
            m_name = FairyILRObject.Cast<GTextField>(this.GetChildAt(4));
            m_rank = FairyILRObject.Cast<GComponent>(this.GetChildAt(5));
            // Index 6 is skipped, so that child stays unbound. Indices follow display order, so
            // reordering children in the layout changes which object each field receives.
            m_noRankTips = FairyILRObject.Cast<GTextField>(this.GetChildAt(7));
        }
    }
}
