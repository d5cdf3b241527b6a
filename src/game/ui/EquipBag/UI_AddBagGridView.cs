/*
 * Binds the children of the AddBagGridView component to typed fields once FairyGUI builds it from
 * package XML. Each field is looked up by child position, so the package layout and these indices
 * must change together.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipBag
{
    public class UI_AddBagGridView : GComponent
    {
        public GSlider m_numSlider;
        public GTextField m_content;
        public GTextField m_sumNum;
        public GRichTextField m_addNum;
        public GButton m_addBtn;
        public GButton m_subBtn;
        public GButton m_confrimBtn;
        public GButton m_closeBtn;
        public GButton m_minBtn;
        public GButton m_maxBtn;
        public const string URL = "ui://w2el3inouvim10";

        /// <summary>
        /// Builds a new instance from the EquipBag package by name. The package must already be
        /// loaded, and BindAll must have registered this URL, for the cast to receive this
        /// subclass.
        /// </summary>
        public static UI_AddBagGridView CreateInstance()
        {
            return FairyILRObject.Cast<UI_AddBagGridView>(UIPackage.CreateObject("EquipBag", "AddBagGridView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0, 7 to 10 and 13 have no field. Positions count every child in display
            // order, so inserting a child in the editor shifts all later bindings.
            m_numSlider = FairyILRObject.Cast<GSlider>(GetChildAt(1));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_sumNum = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_addNum = FairyILRObject.Cast<GRichTextField>(GetChildAt(4));
            m_addBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_subBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_confrimBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(12));
            m_minBtn = FairyILRObject.Cast<GButton>(GetChildAt(14));
            m_maxBtn = FairyILRObject.Cast<GButton>(GetChildAt(15));
        }
    }
}
