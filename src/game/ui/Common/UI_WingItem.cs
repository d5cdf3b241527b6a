/*
 * Wraps the WingItem button component from the Common package. After the base class builds the
 * children, ConstructFromXML binds all nine children, 0 to 8 in order: loaders, images, a GList
 * named m_start and text fields.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_WingItem : GButton
    {
        public GLoader m_frame;
        public GLoader m_iron;
        public GImage m_levelBg;
        public GImage m_equipStarBg;
        public GList m_start;
        public GTextField m_level;
        public GLoader m_type;
        public GImage m_blackShabe;
        public GTextField m_unidentified;
        /// <summary>
        /// URL gives the package item address. CreateInstance does not use it and looks the item up
        /// by package and component name.
        /// </summary>
        public const string URL = "ui://2euksgyio660q4";

        public static UI_WingItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_WingItem>(UIPackage.CreateObject("Common", "WingItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // This child order matches UI_equipItem exactly, so code that fills one of these item
            // types can fill the other the same way, as long as both layouts stay the same.
            m_frame = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_iron = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_levelBg = FairyILRObject.Cast<GImage>(GetChildAt(2));
            m_equipStarBg = FairyILRObject.Cast<GImage>(GetChildAt(3));
            m_start = FairyILRObject.Cast<GList>(GetChildAt(4));
            m_level = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_type = FairyILRObject.Cast<GLoader>(GetChildAt(6));
            m_blackShabe = FairyILRObject.Cast<GImage>(GetChildAt(7));
            m_unidentified = FairyILRObject.Cast<GTextField>(GetChildAt(8));
        }
    }
}
