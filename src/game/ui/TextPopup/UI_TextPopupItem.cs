/*
 * Wraps the TextPopupItem component and exposes its text field as m_content once construction
 * finishes.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TextPopup
{
    public class UI_TextPopupItem : GComponent
    {
        public GTextField m_content;
        public const string URL = "ui://oatpcon9kmxh3z";

        public static UI_TextPopupItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_TextPopupItem>(UIPackage.CreateObject("TextPopup", "TextPopupItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Child 1 is bound rather than child 0, so this depends on the designer's child order;
            // reordering children in the package breaks the cast.
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(1));
        }
    }
}
