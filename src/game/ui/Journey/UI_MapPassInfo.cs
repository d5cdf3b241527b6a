/*
 * Wraps the Journey package's MapPassInfo panel as a typed class holding two parallel sets of hero
 * list, name text, battle value text, empty-state text and icon. CreateInstance builds it from the
 * package, and ConstructFromXML binds those ten children by position once the base has built them.
 * A static hook delegate, when set, takes the place of each method's body.
 */
namespace game.ui.Journey
{
    public class UI_MapPassInfo : FairyGUI.GComponent
    {
        public FairyGUI.GList m_heroList1;
        public FairyGUI.GList m_heroList2;
        public FairyGUI.GImage m_fIcon1;
        public FairyGUI.GTextField m_playerNameLabel1;
        public FairyGUI.GTextField m_playerNameLabel2;
        public FairyGUI.GTextField m_battleValue1;
        public FairyGUI.GTextField m_battleValue2;
        public FairyGUI.GTextField m_noneLabel1;
        public FairyGUI.GTextField m_noneLabel2;
        public FairyGUI.GImage m_fIcon2;

        public const string URL = "ui://fch8vehux2fc9t";

        private static XLua.__XLua_Gen_Delegate1176 __Hotfix0_CreateInstance;

        public static UI_MapPassInfo CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1176 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // This cast holds only if UI_MapPassInfo is registered with the object factory for
            // URL.
            return (UI_MapPassInfo)FairyGUI.UIPackage.CreateObject("Journey", "MapPassInfo");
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
            // Children are only available after this call; binding earlier would fail.
            base.ConstructFromXML(xml);
            // Positions 0 to 4 are left unnamed. The numbered pairs sit side by side in the
            // layout: both lists at 5 and 6, names at 8 and 9, battle values at 10 and 11, and
            // empty labels at 12 and 13. The two icons fall at 7 and 14, so the field declaration
            // order does not follow child order.
            this.m_heroList1 = (FairyGUI.GList)this.GetChildAt(5);
            this.m_heroList2 = (FairyGUI.GList)this.GetChildAt(6);
            this.m_fIcon1 = (FairyGUI.GImage)this.GetChildAt(7);
            this.m_playerNameLabel1 = (FairyGUI.GTextField)this.GetChildAt(8);
            this.m_playerNameLabel2 = (FairyGUI.GTextField)this.GetChildAt(9);
            this.m_battleValue1 = (FairyGUI.GTextField)this.GetChildAt(10);
            this.m_battleValue2 = (FairyGUI.GTextField)this.GetChildAt(11);
            this.m_noneLabel1 = (FairyGUI.GTextField)this.GetChildAt(12);
            this.m_noneLabel2 = (FairyGUI.GTextField)this.GetChildAt(13);
            this.m_fIcon2 = (FairyGUI.GImage)this.GetChildAt(14);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// The hook runs with the new instance while every field is still unbound.
        /// </summary>
        public UI_MapPassInfo()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
