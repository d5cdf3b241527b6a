/*
 * Typed wrapper over the Pay package's PayTipsView component, binding a confirm button, a close
 * button and two text fields.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.Pay
{
    public class UI_PayTipsView : GComponent 
    {
        public GButton m_confirmBtn;
        public GButton m_closeBtn;
        public GTextField m_payName;
        public GTextField m_money;
        public const string URL = "ui://jhxv7z5pr81l56";

        public static UI_PayTipsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PayTipsView>(UIPackage.CreateObject("Pay", "PayTipsView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 to 2 and 4 are skipped. The bindings rely on the layout keeping the
            // confirm button at 3, the close button at 5 and the two texts right after it.
            m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_payName = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_money = FairyILRObject.Cast<GTextField>(GetChildAt(7));
        }

        public UI_PayTipsView()
        {
        }
    }
}
