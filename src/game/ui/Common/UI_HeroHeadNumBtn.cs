/*
 * Wraps the Common package's HeroHeadNumBtn button, binding three loaders and a text field to
 * fields. UI_RebirthItem embeds it as its m_hero child.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_HeroHeadNumBtn : GButton
    {
        public GLoader m_headFrame;
        public GLoader m_iron;
        public GLoader m_type;
        public GTextField m_num;
        public const string URL = "ui://2euksgyiffauof";

        public static UI_HeroHeadNumBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroHeadNumBtn>(UIPackage.CreateObject("Common", "HeroHeadNumBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // These four lookups use consecutive indices 0 to 3, so every child of this button has
            // a field. Adding a child in the layout ahead of any of them shifts the casts.
            m_headFrame = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_iron = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_type = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_num = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }
}
