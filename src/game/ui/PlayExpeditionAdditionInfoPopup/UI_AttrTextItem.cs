/*
 * Wraps a single attribute entry whose only cached child is the text field at index 0, bound after
 * the base build from package XML.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.PlayExpeditionAdditionInfoPopup
{
    public class UI_AttrTextItem : GComponent
    {
        public GTextField m_content;
        public const string URL = "ui://pk9u2f2pl3w15";

        public static UI_AttrTextItem CreateInstance()
        {
            return (UI_AttrTextItem)UIPackage.CreateObject("PlayExpeditionAdditionInfoPopup", "AttrTextItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_content = (GTextField)GetChildAt(0);
        }
    }
}
