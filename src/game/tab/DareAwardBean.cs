/*
 * Holds id, an int total and an extraAwards list of DareAwardExtraAwardsBean that stays null until
 * a hotfix or a caller assigns it.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class DareAwardBean
    {
        public DareAwardBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int total;
        public List<DareAwardExtraAwardsBean> extraAwards;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
