/*
 * Wraps the Journey package's MiniGameTriggerView as a typed component exposing its first
 * transition. CreateInstance builds it from the package, and ConstructFromXML binds m_tween after
 * the base has read the layout. Each method runs its static hook delegate instead of its body when
 * that hook is set.
 */
namespace game.ui.Journey
{
    public class UI_MiniGameTriggerView : FairyGUI.GComponent
    {
        public FairyGUI.Transition m_tween;

        public const string URL = "ui://fch8vehuk0f463";

        private static XLua.__XLua_Gen_Delegate1178 __Hotfix0_CreateInstance;

        public static UI_MiniGameTriggerView CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1178 func_xluagen_out;
            if ((func_xluagen_out = __Hotfix0_CreateInstance) != null)
            {
                return func_xluagen_out( );
            }
            // This cast holds only if this type has been registered for URL before the call.
            return (UI_MiniGameTriggerView)FairyGUI.UIPackage.CreateObject("Journey", "MiniGameTriggerView");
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
            base.ConstructFromXML(xml);
            // Transitions are indexed in their own list. Index 0 is the first transition defined
            // in the layout, which only exists after the base call above.
            this.m_tween = (FairyGUI.Transition)this.GetTransitionAt(0);
        }

        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// The hook is called with the instance before m_tween is bound, so the field is null
        /// during construction.
        /// </summary>
        public UI_MiniGameTriggerView()
        {
            XLua.__XLua_Gen_Delegate0 func_xluagen_out;
            if ((func_xluagen_out = _c__Hotfix0_ctor) != null)
            {
                func_xluagen_out( this);
            }
        }

    }
}
