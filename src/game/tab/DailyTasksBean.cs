/*
 * Holds the id, level, task_type, cal_tape, progress0 and progress1 ints, progress2 as a string,
 * activity, content, openView and a reward list of DailyTasksRewardBean. Its progress and openView
 * fields match AchievementMapBean's, though the two classes share no base type.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class DailyTasksBean
    {
        public DailyTasksBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int level;
        public int task_type;
        public int cal_tape;
        public int progress0;
        public int progress1;
        public string progress2;
        public int activity;
        public string content;
        public int openView;
        public List<DailyTasksRewardBean> reward;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
