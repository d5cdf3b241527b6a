/*
 * A typed wrapper for the equipment auto-select view. After the base class builds children and
 * controllers from XML, ConstructFromXML caches two controllers, two mask graphs, a set of filter
 * lists and nested buttons, all by fixed index. The nested button fields get their subclasses only
 * when EquipAutoSelectBinder has registered them before this view is created. Large gaps between
 * the bound indices mean that any layout edit before an index silently shifts every later lookup.
 */
using FairyGUI;

namespace game.ui.EquipAutoSelect
{
    public class UI_EquipAutoSelectView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_type;
        public FairyGUI.Controller m_c1;
        public FairyGUI.GGraph m_mask;
        public FairyGUI.GList m_posList;
        public FairyGUI.GButton m_allPosBtn;
        /// <summary>
        /// These four condition buttons come from the consecutive children 8–11.
        /// </summary>
        public UI_ConditionBtn m_tzsxBtn;
        public UI_ConditionBtn m_zysxBtn;
        public UI_ConditionBtn m_fzsxBtn1;
        public UI_ConditionBtn m_fzsxBtn2;
        public FairyGUI.GList m_qualityList;
        public FairyGUI.GList m_intensifyLvList;
        public FairyGUI.GList m_lvList;
        public FairyGUI.GGraph m_mask1;
        /// <summary>
        /// Each UI_Btn01 heads a group of lists and sits directly before them in the layout: 23
        /// before 24–25, 28 before 29–31, 34 before 35–36, and 39 before 40–41.
        /// </summary>
        public UI_Btn01 m_allMainAttrBtn;
        public FairyGUI.GList m_leftAttrList1;
        public FairyGUI.GList m_rightAttrList1;
        public UI_Btn01 m_allSuitBtn;
        public FairyGUI.GList m_suitLeftList;
        public FairyGUI.GList m_suitCentreList;
        public FairyGUI.GList m_suitRightist;
        public UI_Btn01 m_allAddAttr1Btn;
        public FairyGUI.GList m_leftAttrList2;
        public FairyGUI.GList m_rightAttrList2;
        public UI_Btn01 m_allAddAttr2Btn;
        public FairyGUI.GList m_leftAttrList3;
        public FairyGUI.GList m_rightAttrList3;
        public const string URL = "ui://yyzv7shbqqxr0";

        public static UI_EquipAutoSelectView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipAutoSelectView>(UIPackage.CreateObject("EquipAutoSelect", "EquipAutoSelectView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Both controllers are read by position, 0 then 1, so reordering controllers in the
            // editor swaps what these fields hold.
            m_type = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
            m_c1 = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(1));
            // Child 0 is a mask graph, and children 1–5 are unbound, so the next lookup jumps to
            // 6.
            m_mask = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(0));
            m_posList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(6));
            m_allPosBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(7));
            // These casts yield UI_ConditionBtn instances only if that URL was registered before
            // this view was built.
            m_tzsxBtn = FairyILRObject.Cast<UI_ConditionBtn>(GetChildAt(8));
            m_zysxBtn = FairyILRObject.Cast<UI_ConditionBtn>(GetChildAt(9));
            m_fzsxBtn1 = FairyILRObject.Cast<UI_ConditionBtn>(GetChildAt(10));
            m_fzsxBtn2 = FairyILRObject.Cast<UI_ConditionBtn>(GetChildAt(11));
            m_qualityList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(12));
            m_intensifyLvList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(13));
            m_lvList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(14));
            // Child 15 is a second mask graph. Children 16–22 are skipped before the first
            // UI_Btn01 group begins at 23.
            m_mask1 = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(15));
            m_allMainAttrBtn = FairyILRObject.Cast<UI_Btn01>(GetChildAt(23));
            m_leftAttrList1 = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(24));
            m_rightAttrList1 = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(25));
            // Children 26–27 sit unbound between the main-attribute group and the suit group,
            // which has three lists instead of two.
            m_allSuitBtn = FairyILRObject.Cast<UI_Btn01>(GetChildAt(28));
            m_suitLeftList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(29));
            m_suitCentreList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(30));
            m_suitRightist = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(31));
            // Children 32–33 and 37–38 are also skipped between the two additional-attribute
            // groups.
            m_allAddAttr1Btn = FairyILRObject.Cast<UI_Btn01>(GetChildAt(34));
            m_leftAttrList2 = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(35));
            m_rightAttrList2 = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(36));
            m_allAddAttr2Btn = FairyILRObject.Cast<UI_Btn01>(GetChildAt(39));
            m_leftAttrList3 = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(40));
            m_rightAttrList3 = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(41));
        }
    }
}
