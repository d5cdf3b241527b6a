/*
 * Element type of AncientRuinsZJBean.firstAwards, an int id and an int count; the constructor
 * defers only to an installed XLua hotfix delegate.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class AncientRuinsZJFirstAwardsBean
    {
        public AncientRuinsZJFirstAwardsBean()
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
