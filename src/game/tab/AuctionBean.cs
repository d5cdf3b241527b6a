/*
 * Three ints, id, sell and buy; construction only runs the XLua hotfix delegate when that static
 * field is non-null.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class AuctionBean
    {
        public AuctionBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int sell;
        public int buy;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
