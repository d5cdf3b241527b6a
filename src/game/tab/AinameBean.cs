/*
 * Maps an int id to a name string; with no XLua hotfix installed, construction leaves them 0 and
 * null.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class AinameBean
    {
        public AinameBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string name;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
