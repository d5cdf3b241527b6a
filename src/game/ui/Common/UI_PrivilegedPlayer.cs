/*
 * Wraps the Common package's PrivilegedPlayer component. It binds an avatar loader, a head image,
 * a title loader and a name text field by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_PrivilegedPlayer : GComponent
    {
        public GLoader m_avatar;
        public GImage m_playerHead;
        public GLoader m_title;
        public GTextField m_name;
        public const string URL = "ui://2euksgyi9abcp";

        public static UI_PrivilegedPlayer CreateInstance()
        {
            return FairyILRObject.Cast<UI_PrivilegedPlayer>(UIPackage.CreateObject("Common", "PrivilegedPlayer"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_avatar = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_playerHead = FairyILRObject.Cast<GImage>(GetChildAt(1));
            // Index 2 is skipped, so the title loader and name text sit at 3 and 4. A child
            // inserted before them in the layout would shift both.
            m_title = FairyILRObject.Cast<GLoader>(GetChildAt(3));
            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(4));
        }
    }
}
