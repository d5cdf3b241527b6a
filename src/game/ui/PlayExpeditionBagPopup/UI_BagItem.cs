/*
 * Wraps one bag entry, binding its layer and content text fields at children 1 and 2 after the
 * base build; child 0 stays unbound.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.PlayExpeditionBagPopup
{
    public class UI_BagItem : GComponent
    {
        public GTextField m_layer;
        public GTextField m_content;
        public const string URL = "ui://phthc7dmwrbr2";

        public static UI_BagItem CreateInstance()
        {
            return (UI_BagItem)UIPackage.CreateObject("PlayExpeditionBagPopup", "BagItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_layer = (GTextField)GetChildAt(1);
            m_content = (GTextField)GetChildAt(2);
        }
    }
}
