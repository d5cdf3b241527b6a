/*
 * Wraps the Common package's ItemIcon component and binds its four children in order.
 * UI_RewardItem embeds it as m_item.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_ItemIcon : GComponent
    {
        public GLoader m_quality;
        public GLoader m_icon;
        public GImage m_numBg;
        public GTextField m_num;
        public const string URL = "ui://2euksgyix7aqxzn";

        public static UI_ItemIcon CreateInstance()
        {
            return FairyILRObject.Cast<UI_ItemIcon>(UIPackage.CreateObject("Common", "ItemIcon"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child order 0 to 3 is quality loader, icon loader, number background image and
            // number text. A layout change that swaps a loader and the image breaks the casts.
            m_quality = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_numBg = FairyILRObject.Cast<GImage>(GetChildAt(2));
            m_num = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }
}
