/*
 * Wraps one rich text field, taken from child 0 after the base has built the ItemContext component
 * from the WorldMap package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldMap
{
    public class UI_ItemContext : GComponent
    {
        public GRichTextField m_context;
        public const string URL = "ui://eti03howstx54u";

        public static UI_ItemContext CreateInstance()
        {
            return FairyILRObject.Cast<UI_ItemContext>(UIPackage.CreateObject("WorldMap", "ItemContext"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 0 is the first child in the layout; the base call above must already have
            // created it.
            m_context = FairyILRObject.Cast<GRichTextField>(GetChildAt(0));
        }
    }
}
