/*
 * Button wrapper whose only binding is an inner GButton at child index 2, read after base
 * construction has created the children.
 */
namespace game.ui.EquipSizer
{
    using FairyGUI;
    using XLua;

    public class UI_SortBtn2 : GButton
    {
        public GButton m_btn;
        public const string URL = "ui://ywrv8e4wqqxrm";
        [DoNotGen]
        public static UI_SortBtn2 CreateInstance() => 
            FairyILRObject.Cast<UI_SortBtn2>(UIPackage.CreateObject("EquipSizer", "SortBtn2"));

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_btn = FairyILRObject.Cast<GButton>(base.GetChildAt(2));
        }
    }
}
