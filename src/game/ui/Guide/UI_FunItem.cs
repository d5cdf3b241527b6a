/*
 * Binds the Guide package's FunItem component to typed fields. It holds an icon loader and a name
 * text field, taken by child index after the base class builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Guide
{
    public class UI_FunItem : GComponent
    {
        public GLoader m_icon;
        public GTextField m_funName;
        public const string URL = "ui://66010ds2pkpq726";

        public static UI_FunItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_FunItem>(UIPackage.CreateObject("Guide", "FunItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_funName = FairyILRObject.Cast<GTextField>(GetChildAt(1));
        }
    }
}
