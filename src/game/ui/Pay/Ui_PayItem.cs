/*
 * Typed wrapper over the Pay package's PayItem component, binding controller 0 and children 1 to 6
 * in order. Child 0 is not exposed.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.Pay
{
    public class UI_PayItem : GComponent 
    {
        public Controller m_isFirst;
        public GImage m_doubleImg;
        /// <summary>
        /// Three children are loaders whose url sets the image they show. By contrast, m_doubleImg
        /// is a GImage with no url to set, so callers can only show, hide or restyle it.
        /// </summary>
        public GLoader m_iconImg;
        public GButton m_buyBtn;
        public GLoader m_getIcon;
        public GTextField m_payAward;
        public GLoader m_doubleRewardImg;
        public const string URL = "ui://jhxv7z5phpaj3g";

        /// <summary>
        /// This works only once the Pay package is loaded and URL is registered to this type,
        /// because the lookup goes by package and item name.
        /// </summary>
        public static UI_PayItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_PayItem>(UIPackage.CreateObject("Pay", "PayItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_isFirst = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_doubleImg = FairyILRObject.Cast<GImage>(GetChildAt(1));
            m_iconImg = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_buyBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
            m_getIcon = FairyILRObject.Cast<GLoader>(GetChildAt(4));
            m_payAward = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_doubleRewardImg = FairyILRObject.Cast<GLoader>(GetChildAt(6));
        }

        public UI_PayItem()
        {
        }
    }
}
