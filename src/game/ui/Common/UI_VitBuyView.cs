/*
 * Wraps the VitBuyView component: cost and free-state texts, buy and close buttons, an item icon
 * and a price text. The base class builds the children from the Common package, then
 * ConstructFromXML binds six of them by position.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_VitBuyView : GComponent
    {
        public GTextField m_expendText;
        public GTextField m_freeLabel;
        public GButton m_buyBtn;
        public GButton m_closeBtn;
        public GImage m_itemIcon;
        public GTextField m_priceNum;
        public const string URL = "ui://2euksgyih63g69";

        public static UI_VitBuyView CreateInstance()
        {
            return FairyILRObject.Cast<UI_VitBuyView>(UIPackage.CreateObject("Common", "VitBuyView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only indices 5, 7 and 9 to 12 are bound. Children 0 to 4, 6 and 8 stay unbound, so
            // each index here depends on the exact child order in the package.
            m_expendText = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_freeLabel = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_buyBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
            m_itemIcon = FairyILRObject.Cast<GImage>(GetChildAt(11));
            m_priceNum = FairyILRObject.Cast<GTextField>(GetChildAt(12));
        }
    }
}
