/*
 * Wraps the TextPopup ItemPoint component: CreateInstance builds it from the package, and during
 * construction ConstructFromXML binds m_icon to the loader at child index 0.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.TextPopup
{
    public class UI_ItemPoint : GComponent
    {
        public GLoader m_icon;
        public const string URL = "ui://oatpcon9t5t71";

        public static UI_ItemPoint CreateInstance()
        {
            return FairyILRObject.Cast<UI_ItemPoint>(UIPackage.CreateObject("TextPopup", "ItemPoint"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(0));
        }
    }
}
