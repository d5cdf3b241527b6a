/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;

namespace game.ui.Plot
{
    /// <summary>
    /// Registers both Plot types so the factory builds the subclasses.
    /// </summary>
    public class PlotBinder
    {
        /// <summary>
        /// PlotContent must also be registered. Without it, the cast of PlotView's child 2 would
        /// not give a UI_PlotContent.
        /// </summary>
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_PlotView.URL, () => FairyILRObject.Collect(new UI_PlotView()));
            UIObjectFactory.SetPackageItemExtension(UI_PlotContent.URL, () => FairyILRObject.Collect(new UI_PlotContent()));
        }
    }
}
