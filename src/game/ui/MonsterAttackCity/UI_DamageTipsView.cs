using UnityEngine;
using FairyGUI;

namespace game.ui.MonsterAttackCity
{
    /// <summary>
    /// Generated from FairyGUI Designer,don't change this code,otherwise the modification will lost when the file recompiled.
    /// </summary>
    public class UI_DamageTipsView : GComponent
    {
        public GTextField m_1;
        public const string URL = "ui://yo3c329qt6ebs";

        public static UI_DamageTipsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_DamageTipsView>(UIPackage.CreateObject("MonsterAttackCity", "DamageTipsView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The only bound child is at index 0; the field name is kept as it comes from the
            // layout.
            m_1 = FairyILRObject.Cast<GTextField>(this.GetChildAt(0));
        }
    }
}
