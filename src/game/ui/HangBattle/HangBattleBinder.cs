/*
 * Registers UI_HangBattleView with FairyGUI, so the HangBattleView item is created as that type.
 */
using FairyGUI;

namespace game.ui.HangBattle
{
    public class HangBattleBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_HangBattleView.URL, () => { return FairyILRObject.Collect(new UI_HangBattleView()); });
        }
    }
}
