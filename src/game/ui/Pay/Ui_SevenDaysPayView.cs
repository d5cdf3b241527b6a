/*
 * Typed wrapper over the Pay package's SevenDaysPayView component, binding one controller and four
 * children by index.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.Pay
{
    public class UI_SevenDaysPayView : GComponent 
    {
        public Controller m_selectIndex;
        public GButton m_closeBtn;
        public GButton m_payBtn;
        public GList m_awardList;
        public GImage m_redPoint;
        public const string URL = "ui://jhxv7z5pk8uq3x";

        public static UI_SevenDaysPayView CreateInstance()
        {
            return FairyILRObject.Cast<UI_SevenDaysPayView>(UIPackage.CreateObject("Pay", "SevenDaysPayView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller and child indices count separate lists, so controller 0 and child 0, the
            // close button, are unrelated.
            m_selectIndex = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(0));
            // Children 1 and 4 are skipped, and the list at 3 sits between the pay button and the
            // image.
            m_payBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
            m_awardList = FairyILRObject.Cast<GList>(GetChildAt(3));
            m_redPoint = FairyILRObject.Cast<GImage>(GetChildAt(5));
        }

        public UI_SevenDaysPayView()
        {
        }
    }
}
