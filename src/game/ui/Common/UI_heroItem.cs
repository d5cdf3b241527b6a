/*
 * Wraps the heroItem component: name and description texts, a nested UI_heroHeadBtn, three
 * numbered text fields and two images. The base class builds the children from the Common package,
 * then ConstructFromXML binds eight of them by position.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_heroItem : GComponent
    {
        public GTextField m_itemNameText;
        public GTextField m_dscText;
        public UI_heroHeadBtn m_heroBtn;
        public GTextField m_arrText0;
        public GTextField m_arrText1;
        public GTextField m_arrText2;
        public GImage m_redPoint;
        public GImage m_isUpText;
        public const string URL = "ui://2euksgyiket64e";

        public static UI_heroItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_heroItem>(UIPackage.CreateObject("Common", "heroItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // The base call creates the children, so the GetChildAt calls below depend on it
            // having run.
            base.ConstructFromXML(xml);

            // Children 0 and 4 stay unbound. Indices 1 to 3 and 5 to 9 are bound, so a child added
            // before index 4 shifts every binding after it.
            m_itemNameText = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_dscText = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_heroBtn = FairyILRObject.Cast<UI_heroHeadBtn>(GetChildAt(3));
            // m_arrText0 to m_arrText2 take consecutive indices 5 to 7, so the package must keep
            // these three text fields next to each other.
            m_arrText0 = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_arrText1 = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_arrText2 = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_redPoint = FairyILRObject.Cast<GImage>(GetChildAt(8));
            m_isUpText = FairyILRObject.Cast<GImage>(GetChildAt(9));
        }
    }
}
