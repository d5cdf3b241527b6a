/*
 * Wraps the Common package's EquipSelectBtn button. ConstructFromXML exposes its name text and an
 * embedded UI_AwardItem as fields once the base construction has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_EquipSelectBtn : GButton
    {
        public GTextField m_equipName;
        public UI_AwardItem m_item;
        public const string URL = "ui://2euksgyihlvhxy6";

        public static UI_EquipSelectBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipSelectBtn>(UIPackage.CreateObject("Common", "EquipSelectBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is left unbound, so binding starts at index 1. If a child is inserted before
            // index 2 in the layout, m_item receives the wrong object.
            m_equipName = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_item = FairyILRObject.Cast<UI_AwardItem>(GetChildAt(2));
        }
    }
}
