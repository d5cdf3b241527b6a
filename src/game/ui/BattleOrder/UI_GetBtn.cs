/*
 * Typed wrapper for GetBtn, a GButton with two controllers, two labels, an effect loader and one
 * transition. BattleOrderItem uses it for both of its buttons.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleOrder
{
    public class UI_GetBtn : GButton
    {
        public const string URL = "ui://thhv1v3drn5jn";
 
        public static UI_GetBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_GetBtn>(UIPackage.CreateObject("BattleOrder", "GetBtn"));
        }

        public Controller m_c_state;
        public Controller m_c_type;
        public GTextField m_norLabel;
        public GTextField m_advLabel;
        public GLoader m_Effect;
        public Transition m_t0;

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // m_c_state and m_c_type are controllers 0 and 1 in the button's own controller list.
            m_c_state = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_c_type = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            // Child 0 is not exposed. The two labels and the loader are children 1 to 3.
            m_norLabel = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_advLabel = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_Effect = FairyILRObject.Cast<GLoader>(GetChildAt(3));
            // m_t0 is the first entry in the component's transition list, which is indexed
            // separately from children and controllers.
            m_t0 = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
        }
    }
}
