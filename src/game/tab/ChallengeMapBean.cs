/*
 * Holds id, name and time with two parallel reward groups, reward1 with box1 and reward2 with
 * box2. Each list has its own element bean, though both beans have identical id and num fields.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class ChallengeMapBean
    {
        public ChallengeMapBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string name;
        public int time;
        public List<ChallengeMapReward1Bean> reward1;
        public int box1;
        public List<ChallengeMapReward2Bean> reward2;
        public int box2;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
