/*
 * Button wrapper that binds its second controller and a text field by position after base
 * construction, leaving controller 0 and children 0 to 6 unbound.
 */
namespace game.ui.EquipSizer
{
    using FairyGUI;
    using XLua;

    public class UI_ConditionBtn : GButton
    {
        public Controller m_isPick;
        public GTextField m_titlePick;
        public const string URL = "ui://ywrv8e4wqqxr7";
        [DoNotGen]
        public static UI_ConditionBtn CreateInstance() => 
            FairyILRObject.Cast<UI_ConditionBtn>(UIPackage.CreateObject("EquipSizer", "ConditionBtn"));

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Reading controller index 1 means the package item must define at least two
            // controllers.
            this.m_isPick = FairyILRObject.Cast<Controller>(base.GetControllerAt(1));
            this.m_titlePick = FairyILRObject.Cast<GTextField>(base.GetChildAt(7));
        }
    }
}
