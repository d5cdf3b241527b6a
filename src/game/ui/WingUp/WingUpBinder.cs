/*
 * Registers the five WingUp component classes with FairyGUI's object factory, so building any of
 * their package items yields the matching subclass; BindAll must run before the package creates
 * those items.
 */
using FairyGUI;

namespace game.ui.WingUp
{
	public class WingUpBinder
	{
		public static void BindAll()
		{
            UIObjectFactory.SetPackageItemExtension(UI_CultureBtn.URL, () =>
            {
                // Each factory makes a new instance on every creation and passes it through
                // FairyILRObject.Collect before handing it to FairyGUI.
                return FairyILRObject.Collect(new UI_CultureBtn());
            });
            UIObjectFactory.SetPackageItemExtension(UI_BreakthroughBtn.URL, () =>
            {
                return FairyILRObject.Collect(new UI_BreakthroughBtn());
            });
            UIObjectFactory.SetPackageItemExtension(UI_TalentBtn.URL, () =>
            {
                return FairyILRObject.Collect(new UI_TalentBtn());
            });
            UIObjectFactory.SetPackageItemExtension(UI_WingBreakthroughTipsView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_WingBreakthroughTipsView());
            });
            UIObjectFactory.SetPackageItemExtension(UI_WingUpView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_WingUpView());
            });
        }
    }
}
