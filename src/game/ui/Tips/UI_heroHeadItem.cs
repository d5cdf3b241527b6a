/*
 * Wraps the hero head item that UI_SettingView embeds as m_userHead; ConstructFromXML binds its
 * first four children, one component followed by three images, in a fixed order.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Tips
{
    public class UI_heroHeadItem : GComponent
    {
        public GComponent m_heroIcon;
        public GImage m_iconBg;
        public GImage m_userMask;
        public GImage m_lockIcon;
        public const string URL = "ui://tiv80olijqs31i";

        public static UI_heroHeadItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_heroHeadItem>(UIPackage.CreateObject("Tips", "heroHeadItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // All four bindings assume exactly this child order; swapping the images in the
            // package would put the wrong image into each field without any error from the GImage
            // casts.
            m_heroIcon = FairyILRObject.Cast<GComponent>(GetChildAt(0));
            m_iconBg = FairyILRObject.Cast<GImage>(GetChildAt(1));
            m_userMask = FairyILRObject.Cast<GImage>(GetChildAt(2));
            m_lockIcon = FairyILRObject.Cast<GImage>(GetChildAt(3));
        }
    }
}
