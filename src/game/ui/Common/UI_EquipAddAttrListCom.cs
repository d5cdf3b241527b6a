/*
 * Binds a title and six pairs of text fields, attribute and description, numbered 0 to 5, from
 * children 2 through 14 of an equipment attribute component. The numbers in the field names do not
 * follow child order, so code that walks these fields by number must use the names, not GetChildAt
 * positions.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_EquipAddAttrListCom : GComponent
    {
        public GTextField m_title;
        public GTextField m_additionAttributeTxt0;
        public GTextField m_additionAttributeTxt1;
        public GTextField m_additionAttributeTxt2;
        public GTextField m_additionAttributeTxt3;
        public GTextField m_additionAttributeTxt5;
        public GTextField m_additionAttributeTxt4;
        public GTextField m_additionAttrDscTxt3;
        public GTextField m_additionAttrDscTxt2;
        public GTextField m_additionAttrDscTxt1;
        public GTextField m_additionAttrDscTxt0;
        public GTextField m_additionAttrDscTxt4;
        public GTextField m_additionAttrDscTxt5;
        public const string URL = "ui://2euksgyijagdmw";

        public static UI_EquipAddAttrListCom CreateInstance()
        {
            return (UI_EquipAddAttrListCom)UIPackage.CreateObject("Common", "EquipAddAttrListCom");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = (GTextField)GetChildAt(2);
            m_additionAttributeTxt0 = (GTextField)GetChildAt(3);
            m_additionAttributeTxt1 = (GTextField)GetChildAt(4);
            m_additionAttributeTxt2 = (GTextField)GetChildAt(5);
            m_additionAttributeTxt3 = (GTextField)GetChildAt(6);
            // Children 7 and 8 hold attribute 5 and then attribute 4, the reverse of their
            // numbers.
            m_additionAttributeTxt5 = (GTextField)GetChildAt(7);
            m_additionAttributeTxt4 = (GTextField)GetChildAt(8);
            // Description texts run 3, 2, 1, 0, 4, 5 across children 9 to 14, so the field name,
            // not the position, decides which slot is filled.
            m_additionAttrDscTxt3 = (GTextField)GetChildAt(9);
            m_additionAttrDscTxt2 = (GTextField)GetChildAt(10);
            m_additionAttrDscTxt1 = (GTextField)GetChildAt(11);
            m_additionAttrDscTxt0 = (GTextField)GetChildAt(12);
            m_additionAttrDscTxt4 = (GTextField)GetChildAt(13);
            m_additionAttrDscTxt5 = (GTextField)GetChildAt(14);
        }
    }
}
