/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.Pray
{
    using FairyGUI;
    using FairyGUI.Utils;

    /// <summary>
    /// Pray-value box wrapper. Its controller m_c_state and three children at positions 3, 4 and 5
    /// are bound after base construction, while children 0 to 2 are left unbound.
    /// </summary>
    public class UI_prayValueBox : GComponent
    {
        public Controller m_c_state;
        public GTextField m_prayNum;
        public GImage m_red;
        public GTextField m_drawStatusText;
        public const string URL = "ui://ovaul24rqif06";


        public new static UI_prayValueBox CreateInstance()
        {
            return FairyILRObject.Cast<UI_prayValueBox>(UIPackage.CreateObject("Pray", "prayValueBox"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The state controller is looked up by its own index, independent of the child
            // positions. Code can switch the box's states through m_c_state without touching the
            // children directly.
            m_c_state = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_prayNum = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_red = FairyILRObject.Cast<GImage>(GetChildAt(4));
            m_drawStatusText = FairyILRObject.Cast<GTextField>(GetChildAt(5));
        }
    }
}
