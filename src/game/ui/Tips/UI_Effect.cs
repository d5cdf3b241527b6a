/*
 * Small reusable component that other Tips views nest: it holds a loader at child 0 and the
 * component's first transition.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Tips
{
    public class UI_Effect : GComponent
    {
        public GLoader m_effect;
        public Transition m_t0;
        public const string URL = "ui://tiv80olisvxw8k";

        public static UI_Effect CreateInstance()
        {
            return (UI_Effect)UIPackage.CreateObject("Tips", "Effect");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_effect = (GLoader)GetChildAt(0);
            // Needs at least one transition in the package definition, because index 0 is read
            // unconditionally.
            m_t0 = GetTransitionAt(0);
        }
    }
}
