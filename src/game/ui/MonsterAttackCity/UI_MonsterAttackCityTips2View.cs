/*
 * Binds a dialog with a close button, a text field and three further buttons, each fetched by a
 * fixed child index once the component is built. CreateInstance creates it from the
 * MonsterAttackCity package.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.MonsterAttackCity
{
    /// <summary>
    /// Generated from FairyGUI Designer,don't change this code,otherwise the modification will lost when the file recompiled.
    /// </summary>
    public class UI_MonsterAttackCityTips2View : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_context;
        public GButton m_confirmBtn;
        public GButton m_cancelTipsBtn;
        public GButton m_autoExpenseBtn;
        public const string URL = "ui://yo3c329qpbqcl";

        public static UI_MonsterAttackCityTips2View CreateInstance()
        {
            return FairyILRObject.Cast<UI_MonsterAttackCityTips2View>(UIPackage.CreateObject("MonsterAttackCity", "MonsterAttackCityTips2View"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only children 1, 7, 8, 9 and 11 are bound; the rest of the layout is left unbound.
            // Any reordering in the layout changes which object each index returns.
            m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(1));
            m_context = FairyILRObject.Cast<GTextField>(this.GetChildAt(7));
            m_confirmBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(8));
            m_cancelTipsBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(9));
            m_autoExpenseBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(11));
        }
    }
}
