/*
 * Registers creators so FairyGUI builds the OnLineReward package's view and task item as
 * UI_OnLineRewardView and UI_TaskItem. It must run before either item is created for casts to
 * those types to hold.
 */
using FairyGUI;
namespace game.ui.OnLineReward
{
    public class OnLineRewardBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension("ui://el7vm9qdohkf0", new UIObjectFactory.GComponentCreator(() => {
                return FairyILRObject.Collect(new UI_OnLineRewardView());
            }));
            UIObjectFactory.SetPackageItemExtension("ui://el7vm9qdohkf2", new UIObjectFactory.GComponentCreator(() => {
                return FairyILRObject.Collect(new UI_TaskItem());
            }));
        }

        public OnLineRewardBinder()
        {
        }
    }
}
