/*
 * Element type of CampTrialBean.drop_reward, holding an itemid and two int bounds, min and max,
 * all zero unless a hotfix sets them.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class CampTrialDrop_rewardBean
    {
        public CampTrialDrop_rewardBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int itemid;
        public int min;
        public int max;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
