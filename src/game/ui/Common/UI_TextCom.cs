/*
 * Wraps the TextCom component and binds its first child, a text field, to m_propsDescriptionText
 * once the base class has built the component from the Common package.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_TextCom : GComponent
    {
        public GTextField m_propsDescriptionText;
        public const string URL = "ui://2euksgyikbhhx1";

        public static UI_TextCom CreateInstance()
        {
            return FairyILRObject.Cast<UI_TextCom>(UIPackage.CreateObject("Common", "TextCom"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 0 must stay the text field's position in the package layout.
            m_propsDescriptionText = FairyILRObject.Cast<GTextField>(GetChildAt(0));
        }
    }
}
