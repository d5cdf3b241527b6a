/*
 * Button wrapper that exposes one text field taken from child index 3. Indices 0 to 2 are the
 * button's other children and stay unbound.
 */
namespace game.ui.EquipSizer
{
    using FairyGUI;
    using XLua;

    public class UI_Btn01 : GButton
    {
        public GTextField m_suitNum;
        public const string URL = "ui://ywrv8e4wqqxro";
        [DoNotGen]
        public static UI_Btn01 CreateInstance() => 
            FairyILRObject.Cast<UI_Btn01>(UIPackage.CreateObject("EquipSizer", "Btn01"));

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_suitNum = FairyILRObject.Cast<GTextField>(base.GetChildAt(3));
        }
    }
}
