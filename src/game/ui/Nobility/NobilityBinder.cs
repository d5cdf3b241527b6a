/*
 * Registers a creator for each of the four Nobility package items, so FairyGUI builds them as
 * their matching UI_ classes instead of the default object. BindAll must run before any of these
 * items is created; otherwise CreateInstance and the m_privilegeInfoText field in UI_NobilityView
 * do not get these types.
 */
using FairyGUI;
namespace game.ui.Nobility
{
    public class NobilityBinder
    {
        public static void BindAll()
        {
            // Each URL key equals the URL constant of the class its lambda builds. If a key and a
            // constant drift apart, that item is built without its subclass.
            UIObjectFactory.SetPackageItemExtension("ui://gice9lphefe9y", new UIObjectFactory.GComponentCreator(() => {
                return FairyILRObject.Collect(new UI_NobilityLvUpView());
            }));
            UIObjectFactory.SetPackageItemExtension("ui://gice9lphlqg0s", new UIObjectFactory.GComponentCreator(() => {
                return FairyILRObject.Collect(new UI_propertInfoText());
            }));
            UIObjectFactory.SetPackageItemExtension("ui://gice9lphlqg0t", new UIObjectFactory.GComponentCreator(() => {
                return FairyILRObject.Collect(new UI_privilegeInfoText());
            }));
            UIObjectFactory.SetPackageItemExtension("ui://gice9lphrovg0", new UIObjectFactory.GComponentCreator(() => {
                return FairyILRObject.Collect(new UI_NobilityView());
            }));
        }

        public NobilityBinder()
        {
        }
    }
}
