/*
 * Binds the single loader, child 0, of the Common "Buff" component, so callers can set its content
 * through m_content once CreateInstance returns.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_Buff : GComponent
    {
        public GLoader m_content;
        public const string URL = "ui://2euksgyikxah9i";

        public static UI_Buff CreateInstance()
        {
            return (UI_Buff)UIPackage.CreateObject("Common", "Buff");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_content = (GLoader)GetChildAt(0);
        }
    }
}
