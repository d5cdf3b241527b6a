/*
 * Holds id, name, again, deadline and describe, with Pass as a List<int> that is null until
 * assigned; the constructor only calls an installed XLua hotfix delegate.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class AdvTokenBean
    {
        public AdvTokenBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string name;
        public int again;
        public List<int> Pass;
        public int deadline;
        public string describe;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
