/*
 * Binds the EquipRankDetailPopupView component to typed fields. These are a controller and texts
 * for name, combat value, type, wear level, quality, owner, intensify and star level. It also
 * binds two buttons and four sub-components. The controller is taken by its own index and the
 * children by position, so the package layout decides which object each field receives.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.EquipRankDetailPopup
{
    public class UI_EquipRankDetailPopupView : GComponent
    {
        public const string URL = "ui://hl9rc3odpk2k0";

        public static UI_EquipRankDetailPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipRankDetailPopupView>(UIPackage.CreateObject("EquipRankDetailPopup", "EquipRankDetailPopupView"));
        }

        public Controller m_onlyShow;
        public GTextField m_equipName;
        public GTextField m_fighttingNum;
        public GTextField m_equipType;
        public GTextField m_wearLv;
        public GTextField m_quality;
        public GButton m_closeBtn;
        public GButton m_itemBtn;
        public GComponent m_equipAddCom;
        public GTextField m_ownerName;
        public GComponent m_baseAttributeTxt0;
        public GComponent m_baseAttributeTxt1;
        public GComponent m_baseAttributeTxt2;
        public GTextField m_intensifyLv;
        public GTextField m_starLv;
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_onlyShow = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Children 0 to 4 are unbound, and indexes 5 to 13 follow without gaps, from the name
            // text to the owner text.
            m_equipName = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_fighttingNum = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_equipType = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_wearLv = FairyILRObject.Cast<GTextField>(GetChildAt(8));
            m_quality = FairyILRObject.Cast<GTextField>(GetChildAt(9));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
            m_itemBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
            m_equipAddCom = FairyILRObject.Cast<GComponent>(GetChildAt(12));
            m_ownerName = FairyILRObject.Cast<GTextField>(GetChildAt(13));
            // Indexes 14 to 17 are skipped here and 21 to 23 further down. As a result, the three
            // attribute components sit at 18 to 20, and the intensify and star texts at 24 and 25.
            m_baseAttributeTxt0 = FairyILRObject.Cast<GComponent>(GetChildAt(18));
            m_baseAttributeTxt1 = FairyILRObject.Cast<GComponent>(GetChildAt(19));
            m_baseAttributeTxt2 = FairyILRObject.Cast<GComponent>(GetChildAt(20));
            m_intensifyLv = FairyILRObject.Cast<GTextField>(GetChildAt(24));
            m_starLv = FairyILRObject.Cast<GTextField>(GetChildAt(25));
        }
    }
}
