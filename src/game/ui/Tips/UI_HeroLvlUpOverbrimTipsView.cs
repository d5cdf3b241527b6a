/*
 * Typed handle for a level-up limit tip: one generic item component and a text, bound by child
 * index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Tips
{
    public class UI_HeroLvlUpOverbrimTipsView : GComponent
    {
        public GComponent m_item;
        public GTextField m_tipsText;
        public const string URL = "ui://tiv80olipw5z91";

        public static UI_HeroLvlUpOverbrimTipsView CreateInstance()
        {
            return (UI_HeroLvlUpOverbrimTipsView)UIPackage.CreateObject("Tips", "HeroLvlUpOverbrimTipsView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Cast only to the base GComponent, so it succeeds whatever extension class child 4 is
            // built as.
            m_item = (GComponent)GetChildAt(4);
            m_tipsText = (GTextField)GetChildAt(5);
        }
    }
}
