/*
 * Binds the ConsumeItem component of the EquipMake package to typed fields for its quality frame,
 * icon and title.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.EquipMake
{
    public class UI_ConsumeItem : GComponent
    {
        public const string URL = "ui://act1ygwkfkue1t";

        public static UI_ConsumeItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_ConsumeItem>(UIPackage.CreateObject("EquipMake", "ConsumeItem"));
        }

        public GLoader m_quality;
        public GLoader m_icon;
        public GTextField m_title;
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_quality = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            // Index 2 is skipped, so that child stays unbound and the title is the fourth child,
            // at index 3.
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }
}
