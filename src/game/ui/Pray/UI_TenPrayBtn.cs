/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.Pray
{
    using FairyGUI;
    using FairyGUI.Utils;

    /// <summary>
    /// Extends GButton rather than GComponent, so the base call also sets up button behaviour
    /// before children 1 and 3 are read. Children 0 and 2 stay unbound.
    /// </summary>
    public class UI_TenPrayBtn : GButton
    {
        public GTextField m_num;
        public GLoader m_Icon;
        public const string URL = "ui://ovaul24rhi8c2n";


        public new static UI_TenPrayBtn CreateInstance()
        {
            // Creates the TenPrayBtn item from the Pray package and casts the result to this type.
            return FairyILRObject.Cast<UI_TenPrayBtn>(UIPackage.CreateObject("Pray", "TenPrayBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_num = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_Icon = FairyILRObject.Cast<GLoader>(GetChildAt(3));
        }
    }
}
