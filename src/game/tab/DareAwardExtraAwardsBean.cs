/*
 * Element type of DareAwardBean.extraAwards, an int id and count; construction calls the XLua
 * hotfix delegate only when it is set.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class DareAwardExtraAwardsBean
    {
        public DareAwardExtraAwardsBean()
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
