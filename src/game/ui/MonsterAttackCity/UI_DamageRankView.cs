/*
 * Binds the damage-ranking panel when the component is constructed: a controller, the close
 * button, two ranking lists and two UI_DamageRankItem rows, each fetched by its display-list
 * index.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.MonsterAttackCity
{
    /// <summary>
    /// Generated from FairyGUI Designer,don't change this code,otherwise the modification will lost when the file recompiled.
    /// </summary>
    public class UI_DamageRankView : GComponent
    {
        public Controller m_type;
        public GButton m_closeBtn;
        public GList m_sumDamageList;
        public UI_DamageRankItem m_mySumDamageInfo;
        public GList m_onceDamageList;
        public UI_DamageRankItem m_myOnceDamageInfo;
        public const string URL = "ui://yo3c329qpbqc5";

        public static UI_DamageRankView CreateInstance()
        {
            return FairyILRObject.Cast<UI_DamageRankView>(UIPackage.CreateObject("MonsterAttackCity", "DamageRankView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(1));
            m_sumDamageList = FairyILRObject.Cast<GList>(this.GetChildAt(14));
            // This cast relies on the binder having registered UI_DamageRankItem.URL before the
            // panel is built. That way the embedded child was created as that subclass, with its
            // own fields already bound.
            m_mySumDamageInfo = FairyILRObject.Cast<UI_DamageRankItem>(this.GetChildAt(15));
            m_onceDamageList = FairyILRObject.Cast<GList>(this.GetChildAt(16));
            m_myOnceDamageInfo = FairyILRObject.Cast<UI_DamageRankItem>(this.GetChildAt(17));
        }
    }
}
