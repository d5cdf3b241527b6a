/*
 * A button component whose first child is exposed as a typed UI_DebrisItem field, set once
 * FairyGUI has built the button from the Bag package data.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Bag
{
    public class UI_BagDebrisListItem : GButton
    {
        public UI_DebrisItem m_debrisItem;

        public const string URL = "ui://jev4f53cs4mw58";

        public static UI_BagDebrisListItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_BagDebrisListItem>(UIPackage.CreateObject("Bag", "BagDebrisListItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_debrisItem = FairyILRObject.Cast<UI_DebrisItem>(GetChildAt(0));
        }
    }
}
