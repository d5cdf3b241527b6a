/*
 * Binds a tips dialog with a close button, a title and a nested UI_CommonTipsText, taken from
 * children 1, 4 and 6. The nested cast works only if FairyGUI builds child 6 as UI_CommonTipsText
 * rather than as a plain GComponent.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_CommonTipsView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_title;
        public UI_CommonTipsText m_content;
        public const string URL = "ui://2euksgyimvwkq0";

        public static UI_CommonTipsView CreateInstance()
        {
            return (UI_CommonTipsView)UIPackage.CreateObject("Common", "CommonTipsView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = (GButton)GetChildAt(1);
            m_title = (GTextField)GetChildAt(4);
            m_content = (UI_CommonTipsText)GetChildAt(6);
        }
    }
}
