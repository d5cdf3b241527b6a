/*
 * Wraps the equipItem button component from the Common package. ConstructFromXML binds all nine
 * children by position, 0 to 8: a frame loader, the m_iron loader, two background images, the
 * m_start list, a level text, a type loader, the m_blackShabe image and the m_unidentified text.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_equipItem : GButton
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
        public const string URL = "ui://2euksgyins2a5t";

        public static UI_equipItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_equipItem>(UIPackage.CreateObject("Common", "equipItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // The base call has to run first, because GetChildAt reads the children it creates.
            base.ConstructFromXML(xml);

            // This index order is the same as in UI_WingItem, so a change to either package layout
            // has to be matched in the class that binds it.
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
