/*
 * Typed handle for a reward popup that shows two lists, an effect child and one transition. The
 * close target is a GGraph, so taps are handled on a shape rather than on a button.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Tips
{
    public class UI_CongratulationGetIconDoubleView : GComponent
    {
        public GGraph m_closeBtn;
        public UI_Effect m_effect;
        public GList m_ItemList;
        public GList m_textList;
        public Transition m_t0;
        public const string URL = "ui://tiv80olihe0y6u";

        public static UI_CongratulationGetIconDoubleView CreateInstance()
        {
            return (UI_CongratulationGetIconDoubleView)UIPackage.CreateObject("Tips", "CongratulationGetIconDoubleView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = (GGraph)GetChildAt(0);
            // Works only when UI_Effect's URL is registered; otherwise the child is built as a
            // plain GComponent and this cast fails.
            m_effect = (UI_Effect)GetChildAt(1);
            m_ItemList = (GList)GetChildAt(7);
            m_textList = (GList)GetChildAt(9);
            // Transitions are indexed separately from children, so 0 here means the component's
            // first transition.
            m_t0 = GetTransitionAt(0);
        }
    }
}
