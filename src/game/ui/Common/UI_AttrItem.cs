/*
 * Binds the Common package's AttrItem component and exposes its first two children as the loaders
 * m_frame and m_icon.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_AttrItem : GComponent
    {
        public GLoader m_frame;
        public GLoader m_icon;
        public const string URL = "ui://2euksgyid2ndqo";

        public static UI_AttrItem CreateInstance() => 
            (UI_AttrItem) UIPackage.CreateObject("Common", "AttrItem");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The frame is child 0 and the icon is child 1, so the icon comes later in display
            // order than the frame.
            this.m_frame = (GLoader) base.GetChildAt(0);
            this.m_icon = (GLoader) base.GetChildAt(1);
        }
    }
}
