/*
 * Wraps the detail attribute block and binds its child 0 as a GRichTextField, so it accepts
 * rich-text markup; the cast throws if that child is a plain text field.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.PlayExpeditionAdditionInfoPopup
{
    public class UI_DetailAttr : GComponent
    {
        public GRichTextField m_content;
        public const string URL = "ui://pk9u2f2peci67";

        public static UI_DetailAttr CreateInstance()
        {
            return (UI_DetailAttr)UIPackage.CreateObject("PlayExpeditionAdditionInfoPopup", "DetailAttr");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_content = (GRichTextField)GetChildAt(0);
        }
    }
}
