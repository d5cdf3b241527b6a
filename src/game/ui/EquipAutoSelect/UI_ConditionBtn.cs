/*
 * A button subclass that caches controller 1 as m_isPick and child 7 as m_titlePick after the base
 * button is built. UI_EquipAutoSelectView holds four of these in consecutive children.
 */
using FairyGUI;

namespace game.ui.EquipAutoSelect
{
    public class UI_ConditionBtn : FairyGUI.GButton
    {
        public FairyGUI.Controller m_isPick;
        public FairyGUI.GTextField m_titlePick;
        public const string URL = "ui://yyzv7shbqqxr1h";

        public static UI_ConditionBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_ConditionBtn>(UIPackage.CreateObject("EquipAutoSelect", "ConditionBtn"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 and children 0–6 are left unbound, so these indices must keep matching
            // the button's layout.
            m_isPick = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(1));
            m_titlePick = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(7));
        }
    }
}
