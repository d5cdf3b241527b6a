/*
 * Element type of ChangePlacesBean.journeyId, holding the levelmin and levelmax ints, both zero
 * unless a hotfix sets them.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class ChangePlacesJourneyIdBean
    {
        public ChangePlacesJourneyIdBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int levelmin;
        public int levelmax;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
