/*
 * Holds an id, a context string and an int type; without an XLua hotfix, construction leaves them
 * as 0, null and 0.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class BroadCastBean
    {
        public BroadCastBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string context;
        public int type;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
