/*
 * Holds lossType, upHeroCount and times as ints and mask as a double. journeyId is a list of
 * ChangePlacesJourneyIdBean entries, each holding levelmin and levelmax, and it stays null until
 * assigned.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class ChangePlacesBean
    {
        public ChangePlacesBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int lossType;
        public List<ChangePlacesJourneyIdBean> journeyId;
        public int upHeroCount;
        public int times;
        public double mask;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
