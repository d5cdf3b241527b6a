/*
 * Wraps the heroHeadBtn button component, which is reused inside UI_battleArrayHero and
 * UI_heroItem. After the base class builds the layout, ConstructFromXML binds seven children, 0 to
 * 6 in order: frame loaders, a nested UI_Hero head, the m_iron loader and two level texts.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_heroHeadBtn : GButton
    {
        public GLoader m_headFrame;
        public UI_Hero m_head;
        public GLoader m_iron;
        public GLoader m_levelFrameBottom;
        public GTextField m_level;
        public GLoader m_levelFrameTop;
        public GTextField m_awakenLevel;
        public const string URL = "ui://2euksgyipd8419";

        public static UI_heroHeadBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_heroHeadBtn>(UIPackage.CreateObject("Common", "heroHeadBtn"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Children exist only once the base class has parsed the XML, so the bindings below
            // have to follow this call.
            base.ConstructFromXML(xml);

            m_headFrame = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            // Child 1 has to be a UI_Hero component in the package layout.
            m_head = FairyILRObject.Cast<UI_Hero>(GetChildAt(1));
            m_iron = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            // The level text at index 4 sits between the bottom and top frame loaders, so the
            // order of these three children must stay as it is in the package.
            m_levelFrameBottom = FairyILRObject.Cast<GLoader>(GetChildAt(3));
            m_level = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_levelFrameTop = FairyILRObject.Cast<GLoader>(GetChildAt(5));
            m_awakenLevel = FairyILRObject.Cast<GTextField>(GetChildAt(6));
        }
    }
}
