/*
 * A button subclass for a resource type entry. After the base button is built from XML, it caches
 * a state controller, an icon button, two text fields and a red image by fixed index.
 */
using FairyGUI;

namespace game.ui.Ectype
{
    public class UI_ResourceTypeBtn : FairyGUI.GButton
    {
        public FairyGUI.Controller m_c_state;
        public FairyGUI.GButton m_itemicon;
        public FairyGUI.GTextField m_typeName;
        public FairyGUI.GTextField m_unlockRequireText;
        public FairyGUI.GImage m_red;
        public const string URL = "ui://i84tcsu4b4839";

        public static UI_ResourceTypeBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_ResourceTypeBtn>(UIPackage.CreateObject("Ectype", "ResourceTypeBtn"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // This reads controller 1, so the layout needs at least two controllers; controller 0
            // is left unbound here.
            m_c_state = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(1));
            // Children 0–3 and 5 are not cached. The remaining lookups depend on the exact child
            // order in the layout, and any insertion before index 8 shifts them.
            m_itemicon = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(4));
            m_typeName = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(6));
            m_unlockRequireText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(7));
            m_red = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(8));
        }
    }
}
