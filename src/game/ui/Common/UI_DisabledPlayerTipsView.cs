/*
 * Binds the title, a confirm button typed as UI_payBtn, a close button and the content text of a
 * dialog in the Common package. Children 4, 6, 7 and 8 are read after the base build, and the
 * other children receive no field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_DisabledPlayerTipsView : GComponent
    {
        public GTextField m_titleText;
        public UI_payBtn m_sureBtn;
        public GButton m_closeBtn;
        public GTextField m_contentText;
        public const string URL = "ui://2euksgyiiee7xy9";

        public static UI_DisabledPlayerTipsView CreateInstance()
        {
            return (UI_DisabledPlayerTipsView)UIPackage.CreateObject("Common", "DisabledPlayerTipsView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_titleText = (GTextField)GetChildAt(4);
            m_sureBtn = (UI_payBtn)GetChildAt(6);
            m_closeBtn = (GButton)GetChildAt(7);
            m_contentText = (GTextField)GetChildAt(8);
        }
    }
}
