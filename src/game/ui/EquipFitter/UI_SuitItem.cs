/*
 * Binds the SuitItem component's first controller and children 1 to 3 to typed fields after the
 * base class constructs it from XML. Child 0 is unbound, and fields stay null until construction
 * runs.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipFitter
{
    public class UI_SuitItem : GComponent
    {
        public Controller m_type;
        public GTextField m_none;
        public GLoader m_suitIcon;
        public GTextField m_suitName;
        public const string URL = "ui://aepic9vjpj3wb";

        public static UI_SuitItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_SuitItem>(UIPackage.CreateObject("EquipFitter", "SuitItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The controller index is separate from the child indices below, and the cast fails if
            // the package reorders either.
            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_none = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_suitIcon = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_suitName = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }
}
