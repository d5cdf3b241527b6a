/*
 * Typed wrapper for the MessagePopupView component. It exposes the rich text content field that
 * callers fill with the message.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MessagePopup
{
    public class UI_MessagePopupView : GComponent
    {
        public GRichTextField m_content;
        public const string URL = "ui://ecawt9f1yrv90";

        public static UI_MessagePopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_MessagePopupView>(UIPackage.CreateObject("MessagePopup", "MessagePopupView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is left unbound. The content field is the second child, so moving it in the
            // package changes this index.
            m_content = FairyILRObject.Cast<GRichTextField>(GetChildAt(1));
        }
    }
}
