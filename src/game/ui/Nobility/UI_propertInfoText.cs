/*
 * Typed wrapper over the Nobility package's propertInfoText item, binding its first two children
 * as text fields.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.Nobility
{
    public class UI_propertInfoText : GComponent 
    {
        public GTextField m_content0;
        public GTextField m_content1;
        public const string URL = "ui://gice9lphlqg0s";

        /// <summary>
        /// NobilityBinder maps URL to this type, so instances also arise whenever a parent or list
        /// creates this item, not only through CreateInstance.
        /// </summary>
        public static UI_propertInfoText CreateInstance()
        {
            return FairyILRObject.Cast<UI_propertInfoText>(UIPackage.CreateObject("Nobility", "propertInfoText"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_content0 = FairyILRObject.Cast<GTextField>(GetChildAt(0));
            m_content1 = FairyILRObject.Cast<GTextField>(GetChildAt(1));
        }

        public UI_propertInfoText()
        {
        }
    }
}
