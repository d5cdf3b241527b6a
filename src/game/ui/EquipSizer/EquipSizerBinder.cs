/*
 * Registers factory creators for the four EquipSizer package items, so that nested buttons inside
 * EquipSizerView are also created as their typed classes. BindAll must run before any of these
 * items is created.
 */
namespace game.ui.EquipSizer
{
    using FairyGUI;
    using XLua;

    public class EquipSizerBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_EquipSizerView.URL, () => FairyILRObject.Collect(new UI_EquipSizerView()));
            UIObjectFactory.SetPackageItemExtension(UI_ConditionBtn.URL, () => FairyILRObject.Collect(new UI_ConditionBtn()));
            UIObjectFactory.SetPackageItemExtension(UI_SortBtn2.URL, () => FairyILRObject.Collect(new UI_SortBtn2()));
            UIObjectFactory.SetPackageItemExtension(UI_Btn01.URL, () => FairyILRObject.Collect(new UI_Btn01()));
        }
    }
}
