/*
 * Typed wrapper over the Nobility package's NobilityLvUpView item. It exposes two buttons, an
 * image loader and a text field as fields, and ConstructFromXML fills them by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.Nobility
{
    public class UI_NobilityLvUpView : GComponent 
    {
        public GButton m_closeBtn;
        public GLoader m_nobilityImg;
        public GTextField m_context;
        public GButton m_OpenNobilityBtn;
        public const string URL = "ui://gice9lphefe9y";

        /// <summary>
        /// The lookup goes by package and item name, and it yields this type only when the Nobility
        /// package is loaded and NobilityBinder.BindAll has registered URL.
        /// </summary>
        public static UI_NobilityLvUpView CreateInstance()
        {
            return FairyILRObject.Cast<UI_NobilityLvUpView>(UIPackage.CreateObject("Nobility", "NobilityLvUpView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The indices follow the item's child order: children 0 and 2 to 5 are not exposed,
            // and reordering children in the layout shifts every lookup.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_nobilityImg = FairyILRObject.Cast<GLoader>(GetChildAt(6));
            m_context = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_OpenNobilityBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
        }

        public UI_NobilityLvUpView()
        {
        }
    }
}
