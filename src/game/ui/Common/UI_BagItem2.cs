/*
 * Binds the Common package's BagItem2 button, the type that UI_AwardItem holds in m_item. It
 * exposes six children in order: frame and image loaders, a mask image, a count text, a suit
 * loader and a level text.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_BagItem2 : GButton
    {
        public GLoader m_itemFrame;
        public GLoader m_itemImg;
        public GImage m_mask;
        public GTextField m_itemNum;
        public GLoader m_suit;
        public GTextField m_lv;
        public const string URL = "ui://2euksgyiket666";

        public static UI_BagItem2 CreateInstance() => 
            (UI_BagItem2) UIPackage.CreateObject("Common", "BagItem2");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // All six children 0 to 5 are bound in order. A child inserted in the layout shifts
            // every later index.
            this.m_itemFrame = (GLoader) base.GetChildAt(0);
            this.m_itemImg = (GLoader) base.GetChildAt(1);
            this.m_mask = (GImage) base.GetChildAt(2);
            this.m_itemNum = (GTextField) base.GetChildAt(3);
            this.m_suit = (GLoader) base.GetChildAt(4);
            this.m_lv = (GTextField) base.GetChildAt(5);
        }
    }
}
