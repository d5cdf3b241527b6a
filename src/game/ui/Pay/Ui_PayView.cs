/*
 * Typed wrapper over the Pay package's PayView component, binding a close button, a list, three
 * buttons and two images by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.Pay
{
    public class UI_PayView : GComponent 
    {
        public GButton m_closeBtn;
        public GList m_payItemList;
        public GButton m_nobilityBtn;
        public GButton m_payBtn;
        public GButton m_monthCardBtn;
        public GImage m_nobiRed;
        public GImage m_monthCardRed;
        public const string URL = "ui://jhxv7z5pscqg7";

        public static UI_PayView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PayView>(UIPackage.CreateObject("Pay", "PayView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 to 3 and 9 are skipped.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
            m_payItemList = FairyILRObject.Cast<GList>(GetChildAt(5));
            // Here m_nobilityBtn at 6 comes before m_payBtn at 7, the reverse of the field order.
            // UI_NobilityView holds fields with the same names at indices 41 to 45, so handlers
            // shared across both views should use the fields, not the indices.
            m_nobilityBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_payBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
            m_monthCardBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_nobiRed = FairyILRObject.Cast<GImage>(GetChildAt(10));
            m_monthCardRed = FairyILRObject.Cast<GImage>(GetChildAt(11));
        }

        public UI_PayView()
        {
        }
    }
}
