/*
 * Wrapper that binds a background loader and a component at child indices 0 and 1 after base
 * construction.
 */
namespace game.ui.FightEmpty
{
    using FairyGUI;
    using XLua;

    public class UI_FightEmpty : GComponent
    {
        public GLoader m_bg;
        public GComponent m_btn;
        public const string URL = "ui://y77a3i6ii31p5";
        [DoNotGen]
        public static UI_FightEmpty CreateInstance() => 
            FairyILRObject.Cast<UI_FightEmpty>(UIPackage.CreateObject("FightEmpty", "FightEmpty"));

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_bg = FairyILRObject.Cast<GLoader>(base.GetChildAt(0));
            // This field is typed as GComponent, so only component members are reachable through
            // it.
            this.m_btn = FairyILRObject.Cast<GComponent>(base.GetChildAt(1));
        }
    }
}
