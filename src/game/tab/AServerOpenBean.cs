/*
 * Holds an int id, a name, two time values stored as strings and one stored as an int, so callers
 * must parse the strings themselves.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class AServerOpenBean
    {
        public AServerOpenBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string name;
        public string server_time;
        public string gold_fight_end_time;
        public int gold_fight_settlement_time;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
