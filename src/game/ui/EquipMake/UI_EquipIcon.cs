/*
 * Binds the EquipIcon component to typed fields. These are loaders for quality, icon and suit
 * icon, a level text and a lock image. UI_EquipItem casts its first child to this class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.EquipMake
{
    public class UI_EquipIcon : GComponent
    {
        public const string URL = "ui://act1ygwkfkue2i";

        public static UI_EquipIcon CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipIcon>(UIPackage.CreateObject("EquipMake", "EquipIcon"));
        }

        public GLoader m_quality;
        public GLoader m_icon;
        public GTextField m_equipLv;
        public GLoader m_suitIcon;
        public GImage m_lock;
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_quality = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            // Index 2 is not bound, so the level text starts at index 3 and the suit icon and lock
            // follow at 4 and 5.
            m_equipLv = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_suitIcon = FairyILRObject.Cast<GLoader>(GetChildAt(4));
            m_lock = FairyILRObject.Cast<GImage>(GetChildAt(5));
        }
    }
}
