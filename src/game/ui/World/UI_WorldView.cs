/*
 * Wraps the World package's main screen. When FairyGUI builds it, ConstructFromXML binds many
 * children and seven transitions by position into typed fields: per-module masks, click areas,
 * tips and names, several standalone images and loaders, and a chat box. View logic then reads
 * these fields to toggle visibility, hook clicks and play the transitions. The fields are null
 * until construction completes.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;

namespace game.ui.World
{
    public class UI_WorldView : GComponent
    {
        /// <summary>
        /// Fields come in per-module groups, but not every module has all of mask, click area, tip
        /// and name; the click areas are GLoader for modules 6 and 7 and GButton for the rest, so
        /// their handlers differ by type.
        /// </summary>
        public GImage m_module6Mask;
        public GTextField m_module6Name;
        public GLoader m_module6ClickArea;
        public GTextField m_module6Tip;
        public GLoader m_ship;
        public GImage m_module12Mask;
        public GButton m_module12ClickArea;
        public GTextField m_module12Tip;
        public GImage m_module5Mask;
        public GButton m_module5ClickArea;
        public GTextField m_module5Tip;
        public GImage m_module8Mask;
        public GButton m_module8ClickArea;
        public GTextField m_module8Tip;
        public GImage m_module9Mask;
        public GButton m_module9ClickArea;
        public GTextField m_module9Tip;
        public GImage m_module7Mask;
        public GLoader m_module7ClickArea;
        public GTextField m_module7Name;
        public GImage m_nobilityRed;
        public GTextField m_module7Tip;
        public GButton m_module17ClickArea;
        public GImage m_module11Mask;
        public GButton m_module11ClickArea;
        public GTextField m_module11Tip;
        public GLoader m_questionnaire;
        public UI_MessageLittleBox m_chatBox;
        public GButton m_wallClickArea;
        public GLoader m_mainCity;
        public GImage m_prayRed;
        public GImage m_mailRed;
        public GImage m_taskRed;
        /// <summary>
        /// Transitions are bound by indices 0 to 6, separately from the children; m_t4 takes index
        /// 3, so the names do not follow the indices.
        /// </summary>
        public Transition m_t0;
        public Transition m_t1;
        public Transition m_t2;
        public Transition m_t4;
        public Transition m_auction;
        public Transition m_shop;
        public Transition m_pray;
        public const string URL = "ui://yqgrwex9sgfw0";

        /// <summary>
        /// Produces UI_WorldView only after WorldBinder.BindAll has registered URL.
        /// </summary>
        public static UI_WorldView CreateInstance()
        {
            return FairyILRObject.Cast<UI_WorldView>(UIPackage.CreateObject("World", "WorldView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // This builds the children and transitions from XML and must come first, because the
            // GetChildAt and GetTransitionAt calls below depend on it.
            base.ConstructFromXML(xml);

            // Unbound children are 0 to 2, 4, 8, 13, 16, 18, 20, 23, 27, 30, 34, 36, 37, 42, 43,
            // 46, 47 and 49; the indices follow the package layout, so moving a child there shifts
            // these bindings.
            m_module6Mask = FairyILRObject.Cast<GImage>(GetChildAt(3));
            m_module6Name = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_module6ClickArea = FairyILRObject.Cast<GLoader>(GetChildAt(6));
            m_module6Tip = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_ship = FairyILRObject.Cast<GLoader>(GetChildAt(9));
            m_module12Mask = FairyILRObject.Cast<GImage>(GetChildAt(10));
            m_module12ClickArea = FairyILRObject.Cast<GButton>(GetChildAt(11));
            m_module12Tip = FairyILRObject.Cast<GTextField>(GetChildAt(12));
            m_module5Mask = FairyILRObject.Cast<GImage>(GetChildAt(14));
            m_module5ClickArea = FairyILRObject.Cast<GButton>(GetChildAt(15));
            m_module5Tip = FairyILRObject.Cast<GTextField>(GetChildAt(17));
            m_module8Mask = FairyILRObject.Cast<GImage>(GetChildAt(19));
            m_module8ClickArea = FairyILRObject.Cast<GButton>(GetChildAt(21));
            m_module8Tip = FairyILRObject.Cast<GTextField>(GetChildAt(22));
            m_module9Mask = FairyILRObject.Cast<GImage>(GetChildAt(24));
            m_module9ClickArea = FairyILRObject.Cast<GButton>(GetChildAt(25));
            m_module9Tip = FairyILRObject.Cast<GTextField>(GetChildAt(26));
            m_module7Mask = FairyILRObject.Cast<GImage>(GetChildAt(28));
            m_module7ClickArea = FairyILRObject.Cast<GLoader>(GetChildAt(29));
            m_module7Name = FairyILRObject.Cast<GTextField>(GetChildAt(31));
            m_nobilityRed = FairyILRObject.Cast<GImage>(GetChildAt(32));
            m_module7Tip = FairyILRObject.Cast<GTextField>(GetChildAt(33));
            m_module17ClickArea = FairyILRObject.Cast<GButton>(GetChildAt(35));
            m_module11Mask = FairyILRObject.Cast<GImage>(GetChildAt(38));
            m_module11ClickArea = FairyILRObject.Cast<GButton>(GetChildAt(39));
            m_module11Tip = FairyILRObject.Cast<GTextField>(GetChildAt(40));
            m_questionnaire = FairyILRObject.Cast<GLoader>(GetChildAt(41));
            // The UI_MessageLittleBox extension must be registered before this view is built;
            // otherwise this child is created as a plain component instead of that class.
            m_chatBox = FairyILRObject.Cast<UI_MessageLittleBox>(GetChildAt(44));
            m_wallClickArea = FairyILRObject.Cast<GButton>(GetChildAt(45));
            m_mainCity = FairyILRObject.Cast<GLoader>(GetChildAt(48));
            m_prayRed = FairyILRObject.Cast<GImage>(GetChildAt(50));
            m_mailRed = FairyILRObject.Cast<GImage>(GetChildAt(51));
            m_taskRed = FairyILRObject.Cast<GImage>(GetChildAt(52));
            m_t0 = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
            m_t1 = FairyILRObject.Cast<Transition>(GetTransitionAt(1));
            m_t2 = FairyILRObject.Cast<Transition>(GetTransitionAt(2));
            m_t4 = FairyILRObject.Cast<Transition>(GetTransitionAt(3));
            m_auction = FairyILRObject.Cast<Transition>(GetTransitionAt(4));
            m_shop = FairyILRObject.Cast<Transition>(GetTransitionAt(5));
            m_pray = FairyILRObject.Cast<Transition>(GetTransitionAt(6));
        }
    }
}
