/*
 * Binds the Common package's AlertView component to typed fields. CreateInstance builds it through
 * UIPackage and casts it. ConstructFromXML then takes the title, confirm button, close button and
 * content text from the component's children by position.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_AlertView : GComponent
    {
        public GTextField m_titleText;
        public UI_payBtn m_sureBtn;
        public GButton m_closeBtn;
        public GTextField m_contentText;
        public const string URL = "ui://2euksgyif8qxmy";

        /// <summary>
        /// The cast throws InvalidCastException unless UIPackage creates this package item as
        /// UI_AlertView.
        /// </summary>
        public static UI_AlertView CreateInstance() => 
            (UI_AlertView) UIPackage.CreateObject("Common", "AlertView");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 to 3 and 5 are left unbound. Every field relies on this child order, so
            // reordering the layout breaks these casts.
            this.m_titleText = (GTextField) base.GetChildAt(4);
            this.m_sureBtn = (UI_payBtn) base.GetChildAt(6);
            this.m_closeBtn = (GButton) base.GetChildAt(7);
            this.m_contentText = (GTextField) base.GetChildAt(8);
        }
    }
}
