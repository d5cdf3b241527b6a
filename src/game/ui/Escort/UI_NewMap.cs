/*
 * Map component wrapper that binds two child components by name rather than by position.
 */
namespace game.ui.Escort
{
    using FairyGUI;
    using XLua;

    public class UI_NewMap : GComponent
    {
        public GComponent m_7;
        public GComponent m_mainCityBtn;
        public const string URL = "ui://ok5igpyrhljvr";
        [DoNotGen]
        public static UI_NewMap CreateInstance() => 
            FairyILRObject.Cast<UI_NewMap>(UIPackage.CreateObject("Escort", "NewMap"));

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Name lookup survives reordering in the package but not renaming. FairyGUI's GetChild
            // returns null for a name it does not find.
            this.m_7 = FairyILRObject.Cast<GComponent>(base.GetChild("7"));
            this.m_mainCityBtn = FairyILRObject.Cast<GComponent>(base.GetChild("mainCityBtn"));
        }
    }
}
