/*
 * Typed wrapper for the AddItem component of the BattleArrayCombinePopup package, exposing a
 * loader and a text field once FairyGUI has built it from the package XML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArrayCombinePopup
{
    public class UI_AddItem : GComponent
    {
        public const string URL = "ui://r6t5eg9xuv545";
 
        public static UI_AddItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_AddItem>(UIPackage.CreateObject("BattleArrayCombinePopup", "AddItem"));
        }

        public GLoader m_camp;
        public GTextField m_content;

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children are fetched by display-list index, so reordering children in the editor
            // changes which object each field receives.
            m_camp = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(1));
        }
    }
}
