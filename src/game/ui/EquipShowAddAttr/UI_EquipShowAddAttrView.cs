/*
 * Typed wrapper for the added-attribute popup view, binding its frame and its list by child index
 * once FairyGUI has constructed it.
 */
namespace game.ui.EquipShowAddAttr
{
    using FairyGUI;
    using XLua;

    public class UI_EquipShowAddAttrView : GComponent
    {
        public GComponent m_popupFrame;
        public GList m_content;
        public const string URL = "ui://t4u5gi5ty0b10";
        [DoNotGen]
        public static UI_EquipShowAddAttrView CreateInstance() => 
            FairyILRObject.Cast<UI_EquipShowAddAttrView>(UIPackage.CreateObject("EquipShowAddAttr", "EquipShowAddAttrView"));

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_popupFrame = FairyILRObject.Cast<GComponent>(base.GetChildAt(0));
            // Indices 1 to 3 are children with no field; the list must stay at index 4.
            this.m_content = FairyILRObject.Cast<GList>(base.GetChildAt(4));
        }
    }
}
