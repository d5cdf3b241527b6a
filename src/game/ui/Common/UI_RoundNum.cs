/*
 * Wraps the RoundNum component from the Common package as a typed class. CreateInstance builds it
 * by package and component name, and ConstructFromXML binds its one text child to m_content.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_RoundNum : GComponent
    {
        public GTextField m_content;
        public const string URL = "ui://2euksgyiitbnnj";

        public static UI_RoundNum CreateInstance()
        {
            return FairyILRObject.Cast<UI_RoundNum>(UIPackage.CreateObject("Common", "RoundNum"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 0 has to match the text field's position in the package layout.
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(0));
        }
    }
}
