/*
 * Wraps the ArenaItemEffectBtn button from the Common package, binding one loader child and the
 * first transition once ConstructFromXML has run.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_ArenaItemEffectBtn : GButton
    {
        public GLoader m_effect;
        public Transition m_t0;
        public const string URL = "ui://2euksgyihze8y39";

        public static UI_ArenaItemEffectBtn CreateInstance() => 
            (UI_ArenaItemEffectBtn) UIPackage.CreateObject("Common", "ArenaItemEffectBtn");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 to 2 are not bound. Child 3 must be a GLoader or this cast throws
            // InvalidCastException.
            this.m_effect = (GLoader) base.GetChildAt(3);
            this.m_t0 = base.GetTransitionAt(0);
        }
    }
}
