/*
 * Element type of CampTrialBean.pro_reward: the itemid, num and weight ints, where weight is the
 * only field that CampTrialRewardBean lacks.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class CampTrialPro_rewardBean
    {
        public CampTrialPro_rewardBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int itemid;
        public int num;
        public int weight;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
