/*
 * Typed wrapper for the ArrayItem component of the BattleArraySelectPopup package, exposing an
 * icon loader and a name field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArraySelectPopup
{
    public class UI_ArrayItem : GComponent
    {
        public const string URL = "ui://0dga4a7iuv545";
 
        public static UI_ArrayItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_ArrayItem>(UIPackage.CreateObject("BattleArraySelectPopup", "ArrayItem"));
        }

        public GLoader m_content;
        public GTextField m_name;

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The loader is child 0 and the name is child 1. Both depend on the child order in the
            // package layout.
            m_content = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(1));
        }
    }
}
