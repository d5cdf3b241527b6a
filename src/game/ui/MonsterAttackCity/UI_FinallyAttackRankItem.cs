/*
 * Binds one row of the final-attack ranking when the component is constructed: a background image,
 * a loader, two text fields and an award list, taken in order from child indices 0 to 4.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.MonsterAttackCity
{
    /// <summary>
    /// Generated from FairyGUI Designer,don't change this code,otherwise the modification will lost when the file recompiled.
    /// </summary>
    public class UI_FinallyAttackRankItem : GComponent
    {
        public GImage m_bg;
        public GLoader m_monsterName;
        public GTextField m_monsterLv;
        public GTextField m_playerName;
        public GList m_awardList;
        public const string URL = "ui://yo3c329qpbqch";

        public static UI_FinallyAttackRankItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_FinallyAttackRankItem>(UIPackage.CreateObject("MonsterAttackCity", "FinallyAttackRankItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg = FairyILRObject.Cast<GImage>(this.GetChildAt(0));
            // m_monsterName is a GLoader, not a text field, so it is set through its url or
            // texture rather than its text.
            m_monsterName = FairyILRObject.Cast<GLoader>(this.GetChildAt(1));
            m_monsterLv = FairyILRObject.Cast<GTextField>(this.GetChildAt(2));
            m_playerName = FairyILRObject.Cast<GTextField>(this.GetChildAt(3));
            m_awardList = FairyILRObject.Cast<GList>(this.GetChildAt(4));
        }
    }
}
