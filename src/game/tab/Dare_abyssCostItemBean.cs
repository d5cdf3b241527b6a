/*
 * Element type of Dare_abyssBean.costItem with itemid and itemnum, the same fields as
 * CampTrialCostItemBean but in a separate type.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class Dare_abyssCostItemBean
    {
        public Dare_abyssCostItemBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int itemid;
        public int itemnum;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
