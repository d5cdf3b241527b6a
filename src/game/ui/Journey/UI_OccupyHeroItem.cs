/*
 * Wraps the Journey package's OccupyHeroItem as a typed entry holding a controller, three loaders,
 * a star list, a level background and texts for level, name and a count. CreateInstance builds it
 * from the package, and ConstructFromXML binds the fields by child position after the base has
 * created the children. A non-null static hook replaces each method's default body.
 */
namespace game.ui.Journey
{
    public class UI_OccupyHeroItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_isRankFirst;
        public FairyGUI.GLoader m_icon;
        public FairyGUI.GLoader m_frame;
        public FairyGUI.GLoader m_jobIcon;
        public FairyGUI.GList m_starList;
        public FairyGUI.GLoader m_lvBg;
        public FairyGUI.GTextField m_lv;
        public FairyGUI.GTextField m_heroName;
        public FairyGUI.GTextField m_numText;

        public const string URL = "ui://fch8vehuefc9d1";

        private static XLua.__XLua_Gen_Delegate1179 __Hotfix0_CreateInstance;

        public static UI_OccupyHeroItem CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1179 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // Throws InvalidCastException unless this class is registered with the object factory
            // for URL.
            return (UI_OccupyHeroItem)FairyGUI.UIPackage.CreateObject("Journey", "OccupyHeroItem");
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
            // Runs first so that the children at positions 0 to 10 exist before they are looked
            // up.
            base.ConstructFromXML(xml);
            // This component has only one named controller, at index 0, which is counted apart
            // from children.
            this.m_isRankFirst = (FairyGUI.Controller)this.GetControllerAt(0);
            // Children 0 to 6 are bound in order and 7 to 9 are skipped. m_numText sits at 10, so
            // inserting or removing one of those unnamed children would move it and break its
            // cast.
            this.m_icon = (FairyGUI.GLoader)this.GetChildAt(0);
            this.m_frame = (FairyGUI.GLoader)this.GetChildAt(1);
            this.m_jobIcon = (FairyGUI.GLoader)this.GetChildAt(2);
            this.m_starList = (FairyGUI.GList)this.GetChildAt(3);
            this.m_lvBg = (FairyGUI.GLoader)this.GetChildAt(4);
            this.m_lv = (FairyGUI.GTextField)this.GetChildAt(5);
            this.m_heroName = (FairyGUI.GTextField)this.GetChildAt(6);
            this.m_numText = (FairyGUI.GTextField)this.GetChildAt(10);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// The hook receives the instance before any field is bound.
        /// </summary>
        public UI_OccupyHeroItem()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
