/*
 * Typed material slot that exposes a type controller and an inner item component. ConstructFromXML
 * binds them after FairyGUI has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipIntensify
{
    public class UI_IntensifyExpendItem : GComponent
    {
        public Controller m_type;
        public GComponent m_item;
        public const string URL = "ui://ytczd1n0qqxr7";
        public static UI_IntensifyExpendItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_IntensifyExpendItem>(UIPackage.CreateObject("EquipIntensify","IntensifyExpendItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 and child 1 are indexed in separate lists. Child 0 stays unbound, and
            // the inner item is a plain GComponent.
            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_item = FairyILRObject.Cast<GComponent>(GetChildAt(1));
        }
    }
}
