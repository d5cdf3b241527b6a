/*
 * Holds one text field, child 0 of the "CommonTipsText" component; UI_CommonTipsView embeds this
 * class and reaches the text through m_content.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_CommonTipsText : GComponent
    {
        public GTextField m_content;
        public const string URL = "ui://2euksgyimvwkq2";

        public static UI_CommonTipsText CreateInstance()
        {
            return (UI_CommonTipsText)UIPackage.CreateObject("Common", "CommonTipsText");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_content = (GTextField)GetChildAt(0);
        }
    }
}
