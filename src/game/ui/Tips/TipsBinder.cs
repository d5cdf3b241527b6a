/*
 * Registers a creator with FairyGUI's UIObjectFactory for each Tips package component URL. When
 * the package later builds an item with one of these URLs, it gets an instance of the matching
 * game.ui.Tips class instead of a plain GComponent, and then fills it through ConstructFromXML.
 * Each creator passes its new object through FairyILRObject.Collect and returns what that call
 * gives back. The CreateInstance casts, and the typed child casts inside the views, depend on
 * these registrations, so BindAll has to run before any Tips object is created.
 */
namespace game.ui.Tips
{
    public class TipsBinder
    {
        /// <summary>
        /// Makes eighteen registrations. Their order inside the method does not matter, because
        /// each lambda runs only when an item is created, not at registration time.
        /// </summary>
        public static void BindAll()
        {
            // The factory calls the lambda on every creation, so each built item gets a fresh
            // instance rather than a shared one.
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CongratulationGetIconDoubleView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_CongratulationGetIconDoubleView());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_heroHeadItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_heroHeadItem());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_HeadPortraitView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_HeadPortraitView());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LevelUpTipsView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_LevelUpTipsView());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ChangeNickNameView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_ChangeNickNameView());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LackOfMaterialView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_LackOfMaterialView());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CongratulationGetIconView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_CongratulationGetIconView());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_PrayTenTimeView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_PrayTenTimeView());
            });
            // UI_CongratulationGetIconView casts one of its children to UI_ItemScale, and that
            // cast only works if this registration is already in place.
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ItemScale.URL, () =>
            {
                return FairyILRObject.Collect(new UI_ItemScale());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_HeroStarUpTipsView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_HeroStarUpTipsView());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_HeroAwakenUpTipsView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_HeroAwakenUpTipsView());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_FightPowerUpItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_FightPowerUpItem());
            });
            // UI_HeroAwakenUpTipsView casts child 4 to UI_StarUpItem, so it relies on this entry.
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_StarUpItem.URL, () =>
            {
                return FairyILRObject.Collect(new UI_StarUpItem());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_HeroLvlUpOverbrimTipsView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_HeroLvlUpOverbrimTipsView());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CommonTipView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_CommonTipView());
            });
            // Three views cast a nested child to UI_Effect: UI_CongratulationGetIconDoubleView,
            // UI_CongratulationGetIconView and UI_GetNewHeroTipsView. Without this registration
            // those casts throw.
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Effect.URL, () =>
            {
                return FairyILRObject.Collect(new UI_Effect());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_GetNewHeroTipsView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_GetNewHeroTipsView());
            });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_SettingView.URL, () =>
            {
                return FairyILRObject.Collect(new UI_SettingView());
            });
        }
    }
}
