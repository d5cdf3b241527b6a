/*
 * Typed wrapper for one attribute row. After FairyGUI builds the component from package data, it
 * binds the background image and two text fields by child position.
 */
namespace game.ui.EquipShowAddAttr
{
    using FairyGUI;
    using XLua;

    public class UI_AttrItem : GComponent
    {
        public GImage m_bg;
        public GTextField m_name;
        public GTextField m_value;
        public const string URL = "ui://t4u5gi5tbssz4";
        /// <summary>
        /// DoNotGen keeps this factory method out of XLua's generated wrapper code.
        /// </summary>
        [DoNotGen]
        public static UI_AttrItem CreateInstance() => 
            FairyILRObject.Cast<UI_AttrItem>(UIPackage.CreateObject("EquipShowAddAttr", "AttrItem"));

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // The base call must run first because it creates the children that the index lookups
            // below read. Reordering children in the package shifts these indices.
            base.ConstructFromXML(xml);
            this.m_bg = FairyILRObject.Cast<GImage>(base.GetChildAt(0));
            this.m_name = FairyILRObject.Cast<GTextField>(base.GetChildAt(1));
            this.m_value = FairyILRObject.Cast<GTextField>(base.GetChildAt(2));
        }
    }
}
