/*
 * Wraps the Common package's PopupFrame component and exposes its close button and title text. The
 * close button is at child index 1 and the title at index 4; the other children get no fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_PopupFrame : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_title;
        public const string URL = "ui://2euksgyip1a71";

        public static UI_PopupFrame CreateInstance()
        {
            return FairyILRObject.Cast<UI_PopupFrame>(UIPackage.CreateObject("Common", "PopupFrame"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(4));
        }
    }
}
