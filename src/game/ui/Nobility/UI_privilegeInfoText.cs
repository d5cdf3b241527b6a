/*
 * Typed wrapper over the Nobility package's privilegeInfoText item, holding one text field at
 * child 0. UI_NobilityView binds its child 14 as this type, so that text is reached through the
 * parent's m_privilegeInfoText.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.Nobility
{
    public class UI_privilegeInfoText : GComponent 
    {
        public GTextField m_content;
        public const string URL = "ui://gice9lphlqg0t";

        public static UI_privilegeInfoText CreateInstance()
        {
            return FairyILRObject.Cast<UI_privilegeInfoText>(UIPackage.CreateObject("Nobility", "privilegeInfoText"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(0));
        }

        public UI_privilegeInfoText()
        {
        }
    }
}
