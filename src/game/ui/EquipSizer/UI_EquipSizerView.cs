/*
 * Typed wrapper for the EquipSizer panel. Once FairyGUI constructs it from package data, it binds
 * two controllers and its buttons, lists and groups by child index into public fields. The
 * children form a top row of condition buttons and a sort list, followed by four sections. Each
 * section has a UI_Btn01, two or three lists and a group. Because several fields are cast to
 * UI_ConditionBtn and UI_Btn01, EquipSizerBinder.BindAll must have registered those URLs before
 * this view is created.
 */
namespace game.ui.EquipSizer
{
    using FairyGUI;
    using XLua;

    public class UI_EquipSizerView : GComponent
    {
        public Controller m_equipType;
        public Controller m_isIntensify;
        public GGraph m_mask;
        public GButton m_allBtn;
        public UI_ConditionBtn m_suitBtn;
        public UI_ConditionBtn m_addAttrBtn1;
        public UI_ConditionBtn m_addAttrBtn2;
        public UI_ConditionBtn m_mainAttrBtn;
        public GList m_sortList;
        public GGroup m_1;
        public GButton m_lookDetailsBtn;
        public GButton m_concealWearBtn;
        public GGraph m_mask1;
        public UI_Btn01 m_allMainAttrBtn;
        public GList m_leftAttrList1;
        public GList m_rightAttrList1;
        public GGroup m_mainAttrGround;
        public UI_Btn01 m_allAddAttr1Btn;
        public GList m_leftAttrList2;
        public GList m_rightAttrList2;
        public GGroup m_addAttr1Ground;
        public UI_Btn01 m_allAddAttr2Btn;
        public GList m_leftAttrList3;
        public GList m_rightAttrList3;
        public GGroup m_addAttr2Ground;
        public UI_Btn01 m_allSuitBtn;
        public GList m_suitLeftList;
        public GList m_suitCentreList;
        public GList m_suitRightist;
        public GGroup m_suit;
        public const string URL = "ui://ywrv8e4wqqxr0";
        [DoNotGen]
        public static UI_EquipSizerView CreateInstance() => 
            FairyILRObject.Cast<UI_EquipSizerView>(UIPackage.CreateObject("EquipSizer", "EquipSizerView"));

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // This call must precede every lookup below, because the child and controller
            // collections stay empty until it fills them from the XML.
            base.ConstructFromXML(xml);
            // Controller indices are counted separately from child indices, and both 0 and 1 must
            // exist.
            this.m_equipType = FairyILRObject.Cast<Controller>(base.GetControllerAt(0));
            this.m_isIntensify = FairyILRObject.Cast<Controller>(base.GetControllerAt(1));
            // Bindings follow the package's child order, not names. Inserting or reordering
            // children in the editor shifts every binding after that point. Gaps such as 1, 8, 10,
            // 13 and 15 are children with no field.
            this.m_mask = FairyILRObject.Cast<GGraph>(base.GetChildAt(0));
            this.m_allBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(2));
            this.m_suitBtn = FairyILRObject.Cast<UI_ConditionBtn>(base.GetChildAt(3));
            this.m_addAttrBtn1 = FairyILRObject.Cast<UI_ConditionBtn>(base.GetChildAt(4));
            this.m_addAttrBtn2 = FairyILRObject.Cast<UI_ConditionBtn>(base.GetChildAt(5));
            this.m_mainAttrBtn = FairyILRObject.Cast<UI_ConditionBtn>(base.GetChildAt(6));
            this.m_sortList = FairyILRObject.Cast<GList>(base.GetChildAt(7));
            // This group at index 9 sits between the sort list and the two detail buttons.
            this.m_1 = FairyILRObject.Cast<GGroup>(base.GetChildAt(9));
            this.m_lookDetailsBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(11));
            this.m_concealWearBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(12));
            this.m_mask1 = FairyILRObject.Cast<GGraph>(base.GetChildAt(14));
            // From here the indices are written in hex: 0x10 is 16 and 0x23 is 35. Index 35 is the
            // highest one read, so the view needs at least 36 children.
            this.m_allMainAttrBtn = FairyILRObject.Cast<UI_Btn01>(base.GetChildAt(0x10));
            this.m_leftAttrList1 = FairyILRObject.Cast<GList>(base.GetChildAt(0x11));
            this.m_rightAttrList1 = FairyILRObject.Cast<GList>(base.GetChildAt(0x12));
            // The first three sections follow the same pattern of button, left list, right list
            // and group. One index is skipped before the next section, giving the ranges 16 to 19,
            // 21 to 24 and 26 to 29.
            this.m_mainAttrGround = FairyILRObject.Cast<GGroup>(base.GetChildAt(0x13));
            this.m_allAddAttr1Btn = FairyILRObject.Cast<UI_Btn01>(base.GetChildAt(0x15));
            this.m_leftAttrList2 = FairyILRObject.Cast<GList>(base.GetChildAt(0x16));
            this.m_rightAttrList2 = FairyILRObject.Cast<GList>(base.GetChildAt(0x17));
            this.m_addAttr1Ground = FairyILRObject.Cast<GGroup>(base.GetChildAt(0x18));
            this.m_allAddAttr2Btn = FairyILRObject.Cast<UI_Btn01>(base.GetChildAt(0x1a));
            this.m_leftAttrList3 = FairyILRObject.Cast<GList>(base.GetChildAt(0x1b));
            this.m_rightAttrList3 = FairyILRObject.Cast<GList>(base.GetChildAt(0x1c));
            this.m_addAttr2Ground = FairyILRObject.Cast<GGroup>(base.GetChildAt(0x1d));
            this.m_allSuitBtn = FairyILRObject.Cast<UI_Btn01>(base.GetChildAt(0x1f));
            // The suit section differs from the others, with three lists at 32, 33 and 34 before
            // its group at 35.
            this.m_suitLeftList = FairyILRObject.Cast<GList>(base.GetChildAt(0x20));
            this.m_suitCentreList = FairyILRObject.Cast<GList>(base.GetChildAt(0x21));
            this.m_suitRightist = FairyILRObject.Cast<GList>(base.GetChildAt(0x22));
            this.m_suit = FairyILRObject.Cast<GGroup>(base.GetChildAt(0x23));
        }
    }
}
