/*
 * Exposes child 0 of the Common "BuffWord" component as a GLoader in m_content; the cast runs only
 * after base construction has created the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_BuffWord : GComponent
    {
        public GLoader m_content;
        public const string URL = "ui://2euksgyiq0cui4";

        public static UI_BuffWord CreateInstance()
        {
            return (UI_BuffWord)UIPackage.CreateObject("Common", "BuffWord");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_content = (GLoader)GetChildAt(0);
        }
    }
}
