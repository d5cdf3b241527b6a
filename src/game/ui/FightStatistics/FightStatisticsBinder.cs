/*
 * Registers the FightStatistics component classes with FairyGUI's UIObjectFactory, so that package
 * items at these URLs are built as the matching subclasses. BindAll must run before any of these
 * items is created, or the casts in their CreateInstance methods will not get the subclass.
 */
using FairyGUI;

namespace game.ui.FightStatistics
{
    public class FightStatisticsBinder
    {
        /// <summary>
        /// Hotfix hook: when non-null, BindAll hands the whole job to it and registers nothing
        /// itself.
        /// </summary>
        private static XLua.__XLua_Gen_Delegate52 __Hotfix0_BindAll;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static void BindAll()
        {
            
        if (__Hotfix0_BindAll != null)
        {
            __Hotfix0_BindAll.Invoke();
            return;
        }
        UIObjectFactory.SetPackageItemExtension(UI_ProgressBar.URL, () =>
        {
            return FairyILRObject.Collect(new UI_ProgressBar());
        });
        // UI_StatisticalUnit is keyed by a literal URL, not by a URL constant like the other three
        // registrations.
        UIObjectFactory.SetPackageItemExtension("ui://kbpt6345kdrkk", () =>
        {
            return FairyILRObject.Collect(new UI_StatisticalUnit());
        });
        UIObjectFactory.SetPackageItemExtension(UI_FightStatisticsView.URL, () =>
        {
            return FairyILRObject.Collect(new UI_FightStatisticsView());
        });
        UIObjectFactory.SetPackageItemExtension(UI_StatisticalItem.URL, () =>
        {
            return FairyILRObject.Collect(new UI_StatisticalItem());
        });
        }

        public FightStatisticsBinder()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor.Invoke(this);
            }
        }
    }
}
