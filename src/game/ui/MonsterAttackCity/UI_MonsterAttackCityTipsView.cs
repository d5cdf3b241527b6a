/*
 * Binds a dialog with a controller, a close button, a text field and a confirm button. For those
 * three children it uses the same indices (1, 7 and 8) as UI_MonsterAttackCityTips2View.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.MonsterAttackCity
{
    /// <summary>
    /// Generated from FairyGUI Designer,don't change this code,otherwise the modification will lost when the file recompiled.
    /// </summary>
    public class UI_MonsterAttackCityTipsView : GComponent
    {
        public Controller m_type;
        public GButton m_closeBtn;
        public GTextField m_context;
        public GButton m_confirmBtn;
        public const string URL = "ui://yo3c329qpbqcj";

        public static UI_MonsterAttackCityTipsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_MonsterAttackCityTipsView>(UIPackage.CreateObject("MonsterAttackCity", "MonsterAttackCityTipsView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is the component's first controller, so the layout must define at least
            // one or this lookup fails.
            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(1));
            m_context = FairyILRObject.Cast<GTextField>(this.GetChildAt(7));
            m_confirmBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(8));
        }
    }
}
