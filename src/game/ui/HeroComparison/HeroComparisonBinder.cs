/*
 * Registers the comparison view's URL so the factory builds UI_HeroComparisonView.
 */
using FairyGUI;
namespace game.ui.HeroComparison
{
    public class HeroComparisonBinder
    {
		public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://apkol5n9p1a70", () => FairyILRObject.Collect(new UI_HeroComparisonView()));
        }
    }
}
