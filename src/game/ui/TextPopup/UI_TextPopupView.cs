/*
 * Wraps the TextPopupView component: after base construction it binds the list at child index 0
 * and the first transition as m_popupMove, both looked up by position rather than by name.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TextPopup
{
    public class UI_TextPopupView : GComponent
    {
        public GList m_list;
        public Transition m_popupMove;
        public const string URL = "ui://oatpcon9t5t70";

        public static UI_TextPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_TextPopupView>(UIPackage.CreateObject("TextPopup", "TextPopupView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_list = FairyILRObject.Cast<GList>(GetChildAt(0));
            // GetTransitionAt indexes transitions separately from children, so index 0 here means
            // the first transition.
            m_popupMove = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
        }
    }
}
