/*
 * Binds a loader and a text field, children 0 and 1 of the Common "CampItem" component, to m_icon
 * and m_count once the base class has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_CampItem : GComponent
    {
        public GLoader m_icon;
        public GTextField m_count;
        public const string URL = "ui://2euksgyiin63qf";

        public static UI_CampItem CreateInstance()
        {
            return (UI_CampItem)UIPackage.CreateObject("Common", "CampItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_icon = (GLoader)GetChildAt(0);
            m_count = (GTextField)GetChildAt(1);
        }
    }
}
