/*
 * Binds the GM package's CustomExpeditonView component to typed fields: a close button, a GM
 * button, text inputs and three combo boxes. Each is looked up by child index once the component
 * is built from package data.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.GM
{
    public class UI_CustomExpeditonView : GComponent
    {
        public GButton m_closeBtn;
        public GTextInput m_trialcount;
        public GTextInput m_trialResidueCount;
        public GButton m_trialGmBtn;
        public GTextInput m_trialIntegral;
        public GTextInput m_trialItemText;
        public GComboBox m_difficultyCombo;
        public GComboBox m_tierCombo;
        public GComboBox m_atifactCombo;
        public const string URL = "ui://16du06y3puarn";

        public static UI_CustomExpeditonView CreateInstance()
        {
            return FairyILRObject.Cast<UI_CustomExpeditonView>(UIPackage.CreateObject("GM", "CustomExpeditonView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call creates the children that the index lookups below depend on.
            base.ConstructFromXML(xml);

            // Here the close button is child 2, not 1 as in the other GM views, and indices 3 to 6
            // have no field. Each index must match this layout's own child order.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
            m_trialcount = FairyILRObject.Cast<GTextInput>(GetChildAt(7));
            m_trialResidueCount = FairyILRObject.Cast<GTextInput>(GetChildAt(10));
            m_trialGmBtn = FairyILRObject.Cast<GButton>(GetChildAt(12));
            m_trialIntegral = FairyILRObject.Cast<GTextInput>(GetChildAt(16));
            m_trialItemText = FairyILRObject.Cast<GTextInput>(GetChildAt(19));
            m_difficultyCombo = FairyILRObject.Cast<GComboBox>(GetChildAt(20));
            m_tierCombo = FairyILRObject.Cast<GComboBox>(GetChildAt(21));
            m_atifactCombo = FairyILRObject.Cast<GComboBox>(GetChildAt(22));
        }
    }
}
