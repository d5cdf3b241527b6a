/*
 * Holds id, type and active as ints plus an items list of ActiverewardItemsBean; the list is null
 * after construction unless a hotfix or a caller fills it.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class ActiverewardBean
    {
        public ActiverewardBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int type;
        public int active;
        public List<ActiverewardItemsBean> items;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
