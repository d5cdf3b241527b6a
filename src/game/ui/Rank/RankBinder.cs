/*
 * Registers, with FairyGUI's UIObjectFactory, a creator for each of fourteen package items, so
 * that when FairyGUI builds one of those items it produces the matching game.ui.Rank class, passed
 * through FairyILRObject.Collect. BindAll must run before any of these items is instantiated, or
 * FairyGUI builds its default component type for them instead. Both BindAll and the constructor
 * first check a static XLua delegate field. When one is assigned, it takes over, and BindAll then
 * skips every registration below.
 */
using UnityEngine;

namespace game.ui.Rank
{
    public class RankBinder
    {
        #region Override Function Delegate
        /// <summary>
        /// Stays null unless assigned from outside this class. When it is non-null, it fully
        /// replaces the body of BindAll.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        #endregion
        public static void BindAll()
        {
            if (__Hotfix0_BindAll != null)
            {
                __Hotfix0_BindAll();
                return;
            }

            // Each lambda runs once per instantiation, so every built item gets a fresh object.
            // Registering the same URL again replaces the earlier creator.
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkc723q1y", () => FairyILRObject.Collect(new game.ui.Rank.UI_WorshipRuleView()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkc723q1z", () => FairyILRObject.Collect(new game.ui.Rank.UI_RuleText()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcc2w51x", () => FairyILRObject.Collect(new game.ui.Rank.UI_Context()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcfxyd1f", () => FairyILRObject.Collect(new game.ui.Rank.UI_CheckboxBtn()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcgbyjr73f", () => FairyILRObject.Collect(new game.ui.Rank.UI_RankTabBtn()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcj4vw1o", () => FairyILRObject.Collect(new game.ui.Rank.UI_WorshipView()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcj4vw1s", () => FairyILRObject.Collect(new game.ui.Rank.UI_PromoteTipsView()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcj4vw1v", () => FairyILRObject.Collect(new game.ui.Rank.UI_YesterdayRankView()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcjwca1", () => FairyILRObject.Collect(new game.ui.Rank.UI_RankView()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcjwca11", () => FairyILRObject.Collect(new game.ui.Rank.UI_HeroRankItem()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcjwca19", () => FairyILRObject.Collect(new game.ui.Rank.UI_HeroTypeItem()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcjwca1d", () => FairyILRObject.Collect(new game.ui.Rank.UI_ArenaRankItem()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcp0okr73o", () => FairyILRObject.Collect(new game.ui.Rank.UI_RankIcon()));
            FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://9g77evkcx2fcr734", () => FairyILRObject.Collect(new game.ui.Rank.UI_MapRankItem()));
        }

        public RankBinder()
        {
            // With no delegate assigned, the constructor does nothing, since the class holds no
            // instance state.
            _c__Hotfix0_ctor?.Invoke(this);
        }
    }
}
