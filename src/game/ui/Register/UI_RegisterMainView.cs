/*
 * Wraps the main register screen. ConstructFromXML binds one controller, one transition and seven
 * children by position, after the base call has built them from the layout.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Register
{
    public class UI_RegisterMainView : GComponent
    {
        public Controller m_selectIndex;
        public GTextField m_versionsTxt;
        public GGroup m_screenText;
        public GGroup m_healthTipsGroup;
        public GButton m_changeUserBtn;
        public GButton m_noticeBtn;
        public GGroup m_switchAccount;
        public GButton m_checkBtn1;
        public Transition m_tipsMovie;
        public const string URL = "ui://67uj25qxdufb0";

        public static UI_RegisterMainView CreateInstance()
        {
            return (UI_RegisterMainView)UIPackage.CreateObject("Register", "RegisterMainView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers, transitions and children are indexed in separate lists, so index 0 here
            // and index 0 for the transition name different objects.
            m_selectIndex = (Controller)this.GetControllerAt(0);
            m_versionsTxt = (GTextField)this.GetChildAt(3);
            m_screenText = (GGroup)this.GetChildAt(6);
            m_healthTipsGroup = (GGroup)this.GetChildAt(10);
            m_changeUserBtn = (GButton)this.GetChildAt(15);
            m_noticeBtn = (GButton)this.GetChildAt(16);
            m_switchAccount = (GGroup)this.GetChildAt(17);
            m_checkBtn1 = (GButton)this.GetChildAt(18);
            // The transition is only bound here; nothing in this class plays it.
            m_tipsMovie = (Transition)this.GetTransitionAt(0);
        }
    }
}
