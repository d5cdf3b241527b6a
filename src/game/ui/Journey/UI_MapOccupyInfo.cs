/*
 * Wraps the Journey package's MapOccupyInfo panel as a typed class: two controllers, player and
 * battle texts, a hero list, reward slots with labels and amounts, five action buttons, a cost
 * icon and a group around the second reward. CreateInstance asks the package to build it, and
 * FairyGUI then calls ConstructFromXML, which lets the base create every child from xml before
 * binding fields by position. Each method defers fully to its static hook delegate when one is
 * installed.
 */
namespace game.ui.Journey
{
    public class UI_MapOccupyInfo : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_c_state;
        public FairyGUI.Controller m_c_open;
        public FairyGUI.GTextField m_playerNameLabel;
        public FairyGUI.GTextField m_battleValue;
        public FairyGUI.GList m_heroList;
        public FairyGUI.GTextField m_obtainLabel;
        public FairyGUI.GTextField m_occupyTimeLabel;
        public FairyGUI.GTextField m_costLabbel;
        public FairyGUI.GTextField m_tips;
        public FairyGUI.GComponent m_Award1;
        public FairyGUI.GTextField m_maxTime;
        public FairyGUI.GTextField m_award1Lable;
        public FairyGUI.GTextField m_amount1;
        public FairyGUI.GButton m_recordBtn;
        public FairyGUI.GButton m_fightBtn;
        public FairyGUI.GButton m_changeUpBtn;
        public FairyGUI.GButton m_abandonBtn;
        public FairyGUI.GButton m_getAwardBtn;
        public FairyGUI.GLoader m_costIcon;
        public FairyGUI.GComponent m_Award2;
        public FairyGUI.GTextField m_award2Lable;
        public FairyGUI.GTextField m_amount2;
        public FairyGUI.GGroup m_award2Group;

        public const string URL = "ui://fch8vehux2fc9u";

        private static XLua.__XLua_Gen_Delegate1175 __Hotfix0_CreateInstance;

        public static UI_MapOccupyInfo CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1175 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // The cast depends on URL having been registered with this class in the object
            // factory. Otherwise a plain GComponent comes back and the cast throws.
            return (UI_MapOccupyInfo)FairyGUI.UIPackage.CreateObject("Journey", "MapOccupyInfo");
        }

        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            XLua.__XLua_Gen_Delegate1 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_ConstructFromXML) != null)
            {
                func_xluagen_out( this, xml);
                return;
            }
            // Must run before any lookup, because the child and controller lists are empty until
            // the base call reads xml.
            base.ConstructFromXML(xml);
            // Controller indices are counted apart from child indices.
            this.m_c_state = (FairyGUI.Controller)this.GetControllerAt(0);
            this.m_c_open = (FairyGUI.Controller)this.GetControllerAt(1);
            // Child positions 0 to 4, 6 and 11 to 13 are left unnamed. Every bound index has to
            // match the layout's child order, or a cast throws or a field ends up on the wrong
            // element.
            this.m_playerNameLabel = (FairyGUI.GTextField)this.GetChildAt(5);
            this.m_battleValue = (FairyGUI.GTextField)this.GetChildAt(7);
            this.m_heroList = (FairyGUI.GList)this.GetChildAt(8);
            this.m_obtainLabel = (FairyGUI.GTextField)this.GetChildAt(9);
            this.m_occupyTimeLabel = (FairyGUI.GTextField)this.GetChildAt(10);
            this.m_costLabbel = (FairyGUI.GTextField)this.GetChildAt(14);
            this.m_tips = (FairyGUI.GTextField)this.GetChildAt(15);
            this.m_Award1 = (FairyGUI.GComponent)this.GetChildAt(16);
            this.m_maxTime = (FairyGUI.GTextField)this.GetChildAt(17);
            this.m_award1Lable = (FairyGUI.GTextField)this.GetChildAt(18);
            this.m_amount1 = (FairyGUI.GTextField)this.GetChildAt(19);
            this.m_recordBtn = (FairyGUI.GButton)this.GetChildAt(20);
            this.m_fightBtn = (FairyGUI.GButton)this.GetChildAt(21);
            this.m_changeUpBtn = (FairyGUI.GButton)this.GetChildAt(22);
            this.m_abandonBtn = (FairyGUI.GButton)this.GetChildAt(23);
            this.m_getAwardBtn = (FairyGUI.GButton)this.GetChildAt(24);
            this.m_costIcon = (FairyGUI.GLoader)this.GetChildAt(25);
            this.m_Award2 = (FairyGUI.GComponent)this.GetChildAt(26);
            this.m_award2Lable = (FairyGUI.GTextField)this.GetChildAt(27);
            this.m_amount2 = (FairyGUI.GTextField)this.GetChildAt(28);
            // Position 29 is the last one bound here. If the layout puts a different element type
            // at that index, the GGroup cast fails.
            this.m_award2Group = (FairyGUI.GGroup)this.GetChildAt(29);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// The hook sees the instance before ConstructFromXML, so all twenty-three fields are still
        /// null.
        /// </summary>
        public UI_MapOccupyInfo()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
