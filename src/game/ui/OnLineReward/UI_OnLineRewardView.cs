/*
 * Typed wrapper over the OnLineReward package's main view, binding a close button, a banner loader
 * and an item list by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.OnLineReward
{
    public class UI_OnLineRewardView : GComponent 
    {
        public GButton m_closeBtn;
        public GLoader m_banner;
        public GList m_itemList;
        public const string URL = "ui://el7vm9qdohkf0";

        public static UI_OnLineRewardView CreateInstance()
        {
            return FairyILRObject.Cast<UI_OnLineRewardView>(UIPackage.CreateObject("OnLineReward", "OnLineRewardView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 to 2 are not bound, so these three lookups start at index 3 and depend on
            // the layout keeping that order.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
            m_banner = FairyILRObject.Cast<GLoader>(GetChildAt(4));
            m_itemList = FairyILRObject.Cast<GList>(GetChildAt(5));
        }

        public UI_OnLineRewardView()
        {
        }
    }
}
