/*
 * Wraps the WingBtn component as a GButton subclass, so it inherits button behavior.
 * ConstructFromXML binds two loaders, an image and a level text field, children 0 to 3 in order.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_WingBtn : GButton
    {
        public GLoader m_frame;
        public GLoader m_iron;
        public GImage m_levelBg;
        public GTextField m_level;
        public const string URL = "ui://2euksgyifz0bpz";

        public static UI_WingBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_WingBtn>(UIPackage.CreateObject("Common", "WingBtn"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // These four indices follow the same order as the first four children of UI_WingItem
            // and UI_equipItem.
            m_frame = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_iron = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_levelBg = FairyILRObject.Cast<GImage>(GetChildAt(2));
            m_level = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }
}
