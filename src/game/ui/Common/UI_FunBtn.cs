/*
 * Wraps the Common package's FunBtn button. It binds the image at child index 1 to m_redPoint so
 * callers can reach it directly, and leaves child 0 unbound.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_FunBtn : GButton
    {
        public GImage m_redPoint;
        public const string URL = "ui://2euksgyifz0b6";

        public static UI_FunBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_FunBtn>(UIPackage.CreateObject("Common", "FunBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_redPoint = FairyILRObject.Cast<GImage>(GetChildAt(1));
        }
    }
}
