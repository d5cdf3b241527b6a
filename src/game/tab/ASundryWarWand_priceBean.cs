/*
 * Element type of ASundryBean.warWand_price, an int id and an int count; both start at zero unless
 * the XLua hotfix delegate, when installed, sets them.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class ASundryWarWand_priceBean
    {
        public ASundryWarWand_priceBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int count;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
