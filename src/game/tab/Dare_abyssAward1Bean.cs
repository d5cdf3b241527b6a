/*
 * Element type of Dare_abyssBean.award1, which adds a starid to an itemid and itemnum pair; all
 * three ints stay zero without a hotfix.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class Dare_abyssAward1Bean
    {
        public Dare_abyssAward1Bean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int starid;
        public int itemid;
        public int itemnum;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
