/*
 * Wraps the Common package's ArenaItemBtn button and exposes its first transition as m_t0 after
 * construction from XML.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_ArenaItemBtn : GButton
    {
        public Transition m_t0;
        public const string URL = "ui://2euksgyiy6ohq";

        public static UI_ArenaItemBtn CreateInstance() => 
            (UI_ArenaItemBtn) UIPackage.CreateObject("Common", "ArenaItemBtn");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Transitions have their own index list, separate from children. m_t0 stays null until
            // this method has run.
            this.m_t0 = base.GetTransitionAt(0);
        }
    }
}
