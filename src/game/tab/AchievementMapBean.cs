/*
 * Holds city_level, type, cal_tape, progress0 and progress1 as ints but progress2 as a string. It
 * also carries content text, openView and a reward list of AchievementMapRewardBean that stays
 * null until assigned.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class AchievementMapBean
    {
        public AchievementMapBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int city_level;
        public int type;
        public int cal_tape;
        public int progress0;
        public int progress1;
        public string progress2;
        public string content;
        public List<AchievementMapRewardBean> reward;
        public int openView;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
