/*
 * Holds the id, avatar, job, quality and skill_id ints, the name, access_method and story strings
 * and a double value. Nothing runs on construction beyond the optional XLua hotfix call.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class DeTestBean
    {
        public DeTestBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string name;
        public int avatar;
        public int job;
        public int quality;
        public int skill_id;
        public string access_method;
        public string story;
        public double value;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
