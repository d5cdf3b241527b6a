/*
 * Pairs an int id with a camp string; the constructor only forwards to the XLua hotfix delegate
 * when one is installed.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class CampBean
    {
        public CampBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string camp;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
