/*
 * Its name differs from DailyTasksBean's reward type only in letter case, so the two are easy to
 * mix up. It holds id, taskid, level, type, an illustrate string and a reward list of
 * DailyTasksrewardRewardBean.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class DailyTasksrewardBean
    {
        public DailyTasksrewardBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int taskid;
        public int level;
        public List<DailyTasksrewardRewardBean> reward;
        public int type;
        public string illustrate;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
