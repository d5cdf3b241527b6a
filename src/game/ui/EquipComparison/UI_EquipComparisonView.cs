/*
 * Exposes the EquipComparisonView component's two controllers and its named children as typed
 * public fields. FairyGUI creates the object through the registered extension, then calls
 * ConstructFromXML, which builds the children in the base class and binds each field by fixed
 * controller or child index. Callers then work with the fields directly. Every index is tied to
 * the package layout, so editing the component in the editor can silently rebind fields to the
 * wrong child or cast to the wrong type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipComparison
{
    public class UI_EquipComparisonView : GComponent
    {
        /// <summary>
        /// Controllers use their own index sequence, separate from the child indices used for the
        /// fields below.
        /// </summary>
        public Controller m_haveEquip;
        public Controller m_equipFilter;
        public GTextField m_title;
        public GTextField m_attrTipsText;
        public GTextField m_additiveAttribute0;
        public GTextField m_additiveAttribute1;
        public GTextField m_additiveAttribute2;
        public GTextField m_additiveAttribute3;
        public GTextField m_additiveAttribute4;
        public GTextField m_additiveAttribute5;
        /// <summary>
        /// These six fields are bound to children 17 to 22 in declaration order, which is not name
        /// order: child 18 is Num3 and child 21 is Num1. Match by field, not by suffix.
        /// </summary>
        public GTextField m_additiveAttributeNum0;
        public GTextField m_additiveAttributeNum3;
        public GTextField m_additiveAttributeNum4;
        public GTextField m_additiveAttributeNum2;
        public GTextField m_additiveAttributeNum1;
        public GTextField m_additiveAttributeNum5;
        public GGroup m_additive_attribute_main;
        public GList m_equipList;
        public GButton m_closeBtn;
        public GGroup m_empty;
        public GButton m_currentEquip;
        public GTextField m_equipName_main;
        public GTextField m_fightingNum_main;
        public GTextField m_equipType_main;
        public GTextField m_restrictLv_main;
        public GTextField m_quality_main;
        public GImage m_lock;
        public GGroup m_equipProfiles;
        public GButton m_nonEquipRadio;
        public GButton m_haveEquipRadio;
        public GGroup m_filter;
        public GComponent m_baseAttributeTxt0;
        public GComponent m_baseAttributeTxt1;
        public GComponent m_baseAttributeTxt2;
        public const string URL = "ui://dzsncp4pj4bl6";

        /// <summary>
        /// Creates the view by package and resource name. The EquipComparison package must be
        /// loaded first, and the binder must have run for the result to be this subclass.
        /// </summary>
        public static UI_EquipComparisonView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipComparisonView>(UIPackage.CreateObject("EquipComparison", "EquipComparisonView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call creates the children and controllers from XML; every GetChildAt below
            // relies on it having run.
            base.ConstructFromXML(xml);

            m_haveEquip = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_equipFilter = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            // Children 0 to 2 and 4 to 9 are not bound. Each index counts all children, so adding
            // or moving one in the package shifts every later binding.
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_attrTipsText = FairyILRObject.Cast<GTextField>(GetChildAt(10));
            m_additiveAttribute0 = FairyILRObject.Cast<GTextField>(GetChildAt(11));
            m_additiveAttribute1 = FairyILRObject.Cast<GTextField>(GetChildAt(12));
            m_additiveAttribute2 = FairyILRObject.Cast<GTextField>(GetChildAt(13));
            m_additiveAttribute3 = FairyILRObject.Cast<GTextField>(GetChildAt(14));
            m_additiveAttribute4 = FairyILRObject.Cast<GTextField>(GetChildAt(15));
            m_additiveAttribute5 = FairyILRObject.Cast<GTextField>(GetChildAt(16));
            m_additiveAttributeNum0 = FairyILRObject.Cast<GTextField>(GetChildAt(17));
            m_additiveAttributeNum3 = FairyILRObject.Cast<GTextField>(GetChildAt(18));
            m_additiveAttributeNum4 = FairyILRObject.Cast<GTextField>(GetChildAt(19));
            m_additiveAttributeNum2 = FairyILRObject.Cast<GTextField>(GetChildAt(20));
            m_additiveAttributeNum1 = FairyILRObject.Cast<GTextField>(GetChildAt(21));
            m_additiveAttributeNum5 = FairyILRObject.Cast<GTextField>(GetChildAt(22));
            // Groups occupy child slots too, so m_additive_attribute_main at 23 and the later
            // GGroup fields take positions in the same sequence.
            m_additive_attribute_main = FairyILRObject.Cast<GGroup>(GetChildAt(23));
            m_equipList = FairyILRObject.Cast<GList>(GetChildAt(24));
            // Child 25 is skipped before the close button, and children 27 to 31 are skipped
            // before the empty group at 32.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(26));
            m_empty = FairyILRObject.Cast<GGroup>(GetChildAt(32));
            m_currentEquip = FairyILRObject.Cast<GButton>(GetChildAt(33));
            m_equipName_main = FairyILRObject.Cast<GTextField>(GetChildAt(34));
            m_fightingNum_main = FairyILRObject.Cast<GTextField>(GetChildAt(35));
            m_equipType_main = FairyILRObject.Cast<GTextField>(GetChildAt(36));
            m_restrictLv_main = FairyILRObject.Cast<GTextField>(GetChildAt(37));
            m_quality_main = FairyILRObject.Cast<GTextField>(GetChildAt(38));
            m_lock = FairyILRObject.Cast<GImage>(GetChildAt(39));
            m_equipProfiles = FairyILRObject.Cast<GGroup>(GetChildAt(40));
            m_nonEquipRadio = FairyILRObject.Cast<GButton>(GetChildAt(41));
            m_haveEquipRadio = FairyILRObject.Cast<GButton>(GetChildAt(42));
            m_filter = FairyILRObject.Cast<GGroup>(GetChildAt(43));
            // Child 44 is skipped. The three base attribute entries are bound as plain GComponent,
            // with no typed subclass here.
            m_baseAttributeTxt0 = FairyILRObject.Cast<GComponent>(GetChildAt(45));
            m_baseAttributeTxt1 = FairyILRObject.Cast<GComponent>(GetChildAt(46));
            m_baseAttributeTxt2 = FairyILRObject.Cast<GComponent>(GetChildAt(47));
        }
    }
}
