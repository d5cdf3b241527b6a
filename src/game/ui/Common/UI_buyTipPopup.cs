/*
 * Wraps the buyTipPopup component and binds its buy button and amount text by child index once the
 * base class has built it from the Common package.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_buyTipPopup : GComponent
    {
        public GButton m_buyBtn;
        public GTextField m_amount;
        public const string URL = "ui://2euksgyidjnf4y";

        public static UI_buyTipPopup CreateInstance()
        {
            return FairyILRObject.Cast<UI_buyTipPopup>(UIPackage.CreateObject("Common", "buyTipPopup"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only children 1 and 4 are bound. Children 0, 2 and 3 stay unbound, and inserting any
            // child before index 4 moves m_amount.
            m_buyBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_amount = FairyILRObject.Cast<GTextField>(GetChildAt(4));
        }
    }
}
