/*
 * Wraps the WinPopup package's Item component and exposes an icon loader and a number text.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WinPopup
{
    public class UI_Item : GComponent
    {
        public GLoader m_icon;
        public GTextField m_numText;
        public const string URL = "ui://leoe9276vfj9b";

        public static UI_Item CreateInstance()
        {
            return (UI_Item)UIPackage.CreateObject("WinPopup", "Item");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child zero is not bound; the icon and the count text are the second and third
            // children.
            m_icon = (GLoader)GetChildAt(1);
            m_numText = (GTextField)GetChildAt(2);
        }
    }
}
