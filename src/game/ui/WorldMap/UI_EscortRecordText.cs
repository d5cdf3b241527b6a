/*
 * Wraps a single rich text field, bound from child 0 once the base has built the component.
 * UI_EscortTaskAndRecordView types its m_context child as this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldMap
{
    public class UI_EscortRecordText : GComponent
    {
        public GRichTextField m_text;
        public const string URL = "ui://eti03howhljvd";

        public static UI_EscortRecordText CreateInstance()
        {
            return FairyILRObject.Cast<UI_EscortRecordText>(UIPackage.CreateObject("WorldMap", "EscortRecordText"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_text = FairyILRObject.Cast<GRichTextField>(GetChildAt(0));
        }
    }
}
