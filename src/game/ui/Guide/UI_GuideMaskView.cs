/*
 * Binds the Guide package's GuideMaskView to typed fields once the base class has built the
 * component from package data. It has a background loader at child 0 and a graph at child 1.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Guide
{
    public class UI_GuideMaskView : GComponent
    {
        public GLoader m_bg;
        public GGraph m_window;
        public const string URL = "ui://66010ds2nbdn1a";

        public static UI_GuideMaskView CreateInstance()
        {
            return FairyILRObject.Cast<UI_GuideMaskView>(UIPackage.CreateObject("Guide", "GuideMaskView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_window = FairyILRObject.Cast<GGraph>(GetChildAt(1));
        }
    }
}
