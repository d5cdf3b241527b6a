/*
 * Five int fields, id, try_type, try_num, numtime and chooseboss, with no logic beyond the
 * constructor's optional call to the XLua hotfix delegate.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class AutoManageBean
    {
        public AutoManageBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int try_type;
        public int try_num;
        public int numtime;
        public int chooseboss;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
