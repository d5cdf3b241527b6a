/*
 * Holds id with the key, name, unit and desc strings and two doubles, realtime and equation.
 * AttrConfigBean has the same fields plus icon, diydes and two prop_type strings.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class AttrBean
    {
        public AttrBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string key;
        public string name;
        public string unit;
        public double realtime;
        public string desc;
        public double equation;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
