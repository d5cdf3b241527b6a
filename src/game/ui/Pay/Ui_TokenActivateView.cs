/*
 * Typed wrapper over the Pay package's TokenActivateView component, binding a graph, a button and
 * a list by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.Pay
{
    public class UI_TokenActivateView : GComponent 
    {
        public GGraph m_mask;
        public GButton m_goBtn;
        public GList m_rewardList;
        public const string URL = "ui://jhxv7z5ppfc87o";

        public static UI_TokenActivateView CreateInstance()
        {
            return FairyILRObject.Cast<UI_TokenActivateView>(UIPackage.CreateObject("Pay", "TokenActivateView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Child 1 is a GGraph, a drawn shape rather than an image asset. Children 0, 2 and 3
            // are not bound.
            m_mask = FairyILRObject.Cast<GGraph>(GetChildAt(1));
            m_goBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
            m_rewardList = FairyILRObject.Cast<GList>(GetChildAt(5));
        }

        public UI_TokenActivateView()
        {
        }
    }
}
