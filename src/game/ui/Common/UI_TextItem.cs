/*
 * Wraps the TextItem component from the Common package. ConstructFromXML binds its first child, a
 * text field, to m_context.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_TextItem : GComponent
    {
        public GTextField m_context;
        public const string URL = "ui://2euksgyin1uo76";

        public static UI_TextItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_TextItem>(UIPackage.CreateObject("Common", "TextItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // Children exist only after the base call builds them from XML, so the binding has to
            // come after it.
            base.ConstructFromXML(xml);

            m_context = FairyILRObject.Cast<GTextField>(GetChildAt(0));
        }
    }
}
