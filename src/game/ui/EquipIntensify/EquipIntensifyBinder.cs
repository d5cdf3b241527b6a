/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.EquipIntensify
{
    /// <summary>
    /// Maps five package item URLs to factory lambdas, so FairyGUI builds these generated view
    /// classes instead of plain components when it creates those items.
    /// </summary>
    public class EquipIntensifyBinder
    {
        /// <summary>
        /// Must run before any of these items is created; an item built earlier comes out as the
        /// base FairyGUI type, and a later cast to its UI_ class fails.
        /// </summary>
        public static void BindAll()
        {
            // Each lambda runs once per created instance: it makes a new view, passes it through
            // FairyILRObject.Collect, and FairyGUI uses whatever Collect returns.
            UIObjectFactory.SetPackageItemExtension("ui://ytczd1n0qqxr1", () =>
            {
                return FairyILRObject.Collect(new UI_EquipIntensifyView());
            });
            UIObjectFactory.SetPackageItemExtension("ui://ytczd1n0qqxr6", () =>
            {
                return FairyILRObject.Collect(new UI_AttrItem());
            });
            UIObjectFactory.SetPackageItemExtension("ui://ytczd1n0qqxr7", () =>
            {
                return FairyILRObject.Collect(new UI_IntensifyExpendItem());
            });
            UIObjectFactory.SetPackageItemExtension("ui://ytczd1n0qqxrc", () =>
            {
                return FairyILRObject.Collect(new UI_IntensifyItem());
            });
            UIObjectFactory.SetPackageItemExtension("ui://ytczd1n0qqxrg", () =>
            {
                return FairyILRObject.Collect(new UI_AttrItem2());
            });
        }
    }
}
