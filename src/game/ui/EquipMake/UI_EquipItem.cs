/*
 * Binds the EquipItem button of the EquipMake package to typed fields. As a GButton it keeps
 * FairyGUI's button behaviour. Its first child is cast to UI_EquipIcon, so that child has to be
 * created through the EquipIcon registration in EquipMakeBinder.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.EquipMake
{
    public class UI_EquipItem : GButton
    {
        public const string URL = "ui://act1ygwkfkue2h";

        public static UI_EquipItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipItem>(UIPackage.CreateObject("EquipMake", "EquipItem"));
        }

        public UI_EquipIcon m_equipIcon;
        public GTextField m_score;
        public GLoader m_attrIcon;
        public GTextField m_attrValue;
        public GList m_attrList;
        public GImage m_mask;
        public GImage m_lock;
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_equipIcon = FairyILRObject.Cast<UI_EquipIcon>(GetChildAt(0));
            // Indexes 1, 2 and 6 are left unbound. The remaining fields depend on their children
            // staying at 3 to 5 and 7 to 9 in the package layout.
            m_score = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_attrIcon = FairyILRObject.Cast<GLoader>(GetChildAt(4));
            m_attrValue = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_attrList = FairyILRObject.Cast<GList>(GetChildAt(7));
            m_mask = FairyILRObject.Cast<GImage>(GetChildAt(8));
            m_lock = FairyILRObject.Cast<GImage>(GetChildAt(9));
        }
    }
}
