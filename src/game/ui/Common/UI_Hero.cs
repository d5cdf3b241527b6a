/*
 * Wraps the Common package's Hero component and binds only the loader at child index 1 to m_icon.
 * UI_HeroIcon and UI_PlayerHeadIcon embed this type as a child.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_Hero : GComponent
    {
        public GLoader m_icon;
        public const string URL = "ui://2euksgyiqqxry0t";

        public static UI_Hero CreateInstance()
        {
            return FairyILRObject.Cast<UI_Hero>(UIPackage.CreateObject("Common", "Hero"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(1));
        }
    }
}
