/*
 * Binds the HeroBag window: a tab controller, the hero list and seven buttons. The list's entries
 * come out as UI_HeroBagItem only after HeroBagBinder.BindAll has run.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.HeroBag
{
    public class UI_HeroBagView : GComponent
    {
        public Controller m_tab;
        public GList m_heroList;
        public GButton m_allBtn;
        public GButton m_heroManualBtn;
        public GButton m_camp5Btn;
        public GButton m_camp4Btn;
        public GButton m_camp3Btn;
        public GButton m_camp2Btn;
        public GButton m_camp1Btn;
        public const string URL = "ui://il9drukcx7aq1";

        public static UI_HeroBagView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroBagView>(UIPackage.CreateObject("HeroBag", "HeroBagView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_tab = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            // Children 0 to 2 and child 5 are left unbound, so the list is child 3, the all button
            // child 4 and the manual button child 6.
            m_heroList = FairyILRObject.Cast<GList>(this.GetChildAt(3));
            m_allBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(4));
            m_heroManualBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(6));
            // The camp buttons are stored in reverse: camp 5 is child 7 and camp 1 is child 11.
            m_camp5Btn = FairyILRObject.Cast<GButton>(this.GetChildAt(7));
            m_camp4Btn = FairyILRObject.Cast<GButton>(this.GetChildAt(8));
            m_camp3Btn = FairyILRObject.Cast<GButton>(this.GetChildAt(9));
            m_camp2Btn = FairyILRObject.Cast<GButton>(this.GetChildAt(10));
            m_camp1Btn = FairyILRObject.Cast<GButton>(this.GetChildAt(11));
        }
    }
}
