using UnityEngine;
using FairyGUI;

namespace game.ui.MonsterAttackCity
{
    /// <summary>
    /// Generated from FairyGUI Designer,don't change this code,otherwise the modification will lost when the file recompiled.
    /// </summary>
    public class UI_FinallyAttackRankView : GComponent
    {
        public GButton m_closeBtn;
        public GList m_itemList;
        public const string URL = "ui://yo3c329qpbqcf";

        public static UI_FinallyAttackRankView CreateInstance()
        {
            return FairyILRObject.Cast<UI_FinallyAttackRankView>(UIPackage.CreateObject("MonsterAttackCity", "FinallyAttackRankView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only children 2 and 13 are bound; the rest are static decoration that still counts
            // toward these positions.
            m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(2));
            m_itemList = FairyILRObject.Cast<GList>(this.GetChildAt(13));
        }
    }
}
