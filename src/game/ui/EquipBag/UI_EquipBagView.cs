/*
 * A typed wrapper for the equipment bag view. Once built from XML, it caches three controllers,
 * the equipment list, a row of action buttons, a selection count text and a tips area made of a
 * button, background, text, mask and group. Everything is looked up by fixed index, so the layout
 * order and these indices must stay in step.
 */
using FairyGUI;

namespace game.ui.EquipBag
{
    public class UI_EquipBagView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_isShowDetails;
        public FairyGUI.Controller m_type;
        public FairyGUI.Controller m_isTidy;
        public FairyGUI.GTextField m_addGridText;
        public FairyGUI.GButton m_addBagGridBtn;
        public FairyGUI.GList m_equipList;
        public FairyGUI.GButton m_filtrateBtn;
        public FairyGUI.GButton m_tidyBtn;
        public FairyGUI.GButton m_cancelBtn;
        public FairyGUI.GButton m_autoSelectBtn;
        public FairyGUI.GButton m_sellBtn;
        public FairyGUI.GTextField m_selectCountText;
        public FairyGUI.GButton m_itemBtn;
        public FairyGUI.GButton m_tipsBtn;
        public FairyGUI.GImage m_tipsBg;
        public FairyGUI.GTextField m_tips;
        public FairyGUI.GGraph m_tipsMask;
        public FairyGUI.GGroup m_prayTipsGroup;
        public const string URL = "ui://w2el3inoe7dt0";

        public static UI_EquipBagView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipBagView>(UIPackage.CreateObject("EquipBag", "EquipBagView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // The base call must run first, because the controller and child lookups below read
            // what it creates.
            base.ConstructFromXML(xml);

            // The controllers are read in positions 0–2, so reordering them in the editor swaps
            // which field each one lands in.
            m_isShowDetails = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
            m_type = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(1));
            m_isTidy = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(2));
            m_addGridText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(0));
            m_addBagGridBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(1));
            // Child 2 is unbound, and children 4–13 are skipped after the equipment list, so the
            // next lookup jumps to 14.
            m_equipList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(3));
            // Children 14–19 are read consecutively as the action buttons and the selection count
            // text.
            m_filtrateBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(14));
            m_tidyBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(15));
            m_cancelBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(16));
            m_autoSelectBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(17));
            m_sellBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(18));
            m_selectCountText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(19));
            // Children 20–21 are skipped. Indices 22–27 then form the item button and the tips
            // elements in order.
            m_itemBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(22));
            m_tipsBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(23));
            m_tipsBg = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(24));
            m_tips = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(25));
            m_tipsMask = FairyILRObject.Cast<FairyGUI.GGraph>(GetChildAt(26));
            // The group at 27 still occupies its own display-list index, so any child added before
            // it moves this binding too.
            m_prayTipsGroup = FairyILRObject.Cast<FairyGUI.GGroup>(GetChildAt(27));
        }
    }
}
