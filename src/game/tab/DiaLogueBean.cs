/*
 * Holds id, type, name and saytxt along with two List<string> fields, arg and choose, both null
 * after construction unless a hotfix or a caller fills them.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class DiaLogueBean
    {
        public DiaLogueBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int type;
        public string name;
        public string saytxt;
        public List<string> arg;
        public List<string> choose;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
