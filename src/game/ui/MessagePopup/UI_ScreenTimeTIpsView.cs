/*
 * Typed wrapper for the ScreenTimeTIpsView component, with the same layout as UI_MessagePopupView.
 * It exposes only the rich text content field.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.MessagePopup
{
    public class UI_ScreenTimeTIpsView : GComponent
    {
        public GRichTextField m_content;
        public const string URL = "ui://ecawt9f1lqsz4";

        public static UI_ScreenTimeTIpsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_ScreenTimeTIpsView>(UIPackage.CreateObject("MessagePopup", "ScreenTimeTIpsView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The content field is the second child in display order; child 0 stays unbound.
            m_content = FairyILRObject.Cast<GRichTextField>(GetChildAt(1));
        }
    }
}
