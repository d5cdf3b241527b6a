/*
 * Element type of AchievementMapBean.reward, an int id and an int count, both zero unless an
 * installed XLua hotfix delegate sets them.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class AchievementMapRewardBean
    {
        public AchievementMapRewardBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public int count;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
