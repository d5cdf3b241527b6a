/*
 * Typed wrapper for one EquipItem entry of the comparison package. After the base class builds the
 * component from XML, ConstructFromXML binds one controller and many children to public fields by
 * fixed index. Callers then read or set these fields for each entry. Any change to child order in
 * the package must be matched here, or fields bind to the wrong object.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipComparison
{
    public class UI_EquipItem : GComponent
    {
        public Controller m_haveHero;
        public GTextField m_equipName;
        public GTextField m_fightingNum;
        public GTextField m_equipType;
        public GTextField m_restrictLv;
        public GTextField m_quality;
        public GButton m_dressBtn;
        public GButton m_equipItem;
        public GComponent m_basicAttribute0;
        public GComponent m_basicAttribute1;
        public GComponent m_basicAttribute2;
        public GTextField m_attrTipsText;
        public GTextField m_additive_attribute0;
        public GTextField m_additive_attribute1;
        public GTextField m_additive_attribute2;
        public GTextField m_additive_attribute4;
        public GTextField m_additive_attribute3;
        public GTextField m_additive_attribute5;
        public GTextField m_additiveNum0;
        public GTextField m_additiveNum2;
        public GTextField m_additiveNum4;
        public GTextField m_additiveNum3;
        public GTextField m_additiveNum1;
        public GTextField m_additiveNum5;
        public GLoader m_fightingChangeImg;
        public GImage m_onLock;
        public GButton m_heroAvatar;
        public GImage m_recommended;
        public const string URL = "ui://dzsncp4pj4bl7";

        /// <summary>
        /// Instantiates the item directly from the EquipComparison package. The package must be
        /// loaded and the binder run beforehand.
        /// </summary>
        public static UI_EquipItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipItem>(UIPackage.CreateObject("EquipComparison", "EquipItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Only controller 0 exists as a field; it is indexed separately from the children.
            m_haveHero = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Child 0 is left unbound; binding starts at child 1.
            m_equipName = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_fightingNum = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_equipType = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_restrictLv = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_quality = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_dressBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_equipItem = FairyILRObject.Cast<GButton>(GetChildAt(7));
            // Children 8 to 10 are skipped, and the three basic attribute entries stay plain
            // GComponent.
            m_basicAttribute0 = FairyILRObject.Cast<GComponent>(GetChildAt(11));
            m_basicAttribute1 = FairyILRObject.Cast<GComponent>(GetChildAt(12));
            m_basicAttribute2 = FairyILRObject.Cast<GComponent>(GetChildAt(13));
            // Children 14 and 15 are skipped before the tips text.
            m_attrTipsText = FairyILRObject.Cast<GTextField>(GetChildAt(16));
            m_additive_attribute0 = FairyILRObject.Cast<GTextField>(GetChildAt(17));
            m_additive_attribute1 = FairyILRObject.Cast<GTextField>(GetChildAt(18));
            m_additive_attribute2 = FairyILRObject.Cast<GTextField>(GetChildAt(19));
            // Name order and child order differ here: child 20 is attribute4 and child 21 is
            // attribute3.
            m_additive_attribute4 = FairyILRObject.Cast<GTextField>(GetChildAt(20));
            m_additive_attribute3 = FairyILRObject.Cast<GTextField>(GetChildAt(21));
            m_additive_attribute5 = FairyILRObject.Cast<GTextField>(GetChildAt(22));
            // The value fields at children 23 to 28 follow the suffix order 0, 2, 4, 3, 1, 5, so
            // find a field by its name, not by its position in this run.
            m_additiveNum0 = FairyILRObject.Cast<GTextField>(GetChildAt(23));
            m_additiveNum2 = FairyILRObject.Cast<GTextField>(GetChildAt(24));
            m_additiveNum4 = FairyILRObject.Cast<GTextField>(GetChildAt(25));
            m_additiveNum3 = FairyILRObject.Cast<GTextField>(GetChildAt(26));
            m_additiveNum1 = FairyILRObject.Cast<GTextField>(GetChildAt(27));
            m_additiveNum5 = FairyILRObject.Cast<GTextField>(GetChildAt(28));
            m_fightingChangeImg = FairyILRObject.Cast<GLoader>(GetChildAt(29));
            m_onLock = FairyILRObject.Cast<GImage>(GetChildAt(30));
            m_heroAvatar = FairyILRObject.Cast<GButton>(GetChildAt(31));
            // Children 32 and 33 are skipped; the recommended image is child 34.
            m_recommended = FairyILRObject.Cast<GImage>(GetChildAt(34));
        }
    }
}
