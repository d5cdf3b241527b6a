/*
 * Holds the id, name, type, layers, sweep, sweeps and npc_army fields and a tips string. It also
 * has five lists: costItem, the List<int> xaward, reward, drop_reward and pro_reward, each using
 * its own CampTrial element bean. Every list is null after construction unless a hotfix or a
 * caller assigns it.
 */
namespace game.tab
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using XLua;

    public class CampTrialBean
    {
        public CampTrialBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string name;
        public int type;
        public int layers;
        public List<CampTrialCostItemBean> costItem;
        public int sweep;
        public int sweeps;
        public int npc_army;
        public List<int> xaward;
        public List<CampTrialRewardBean> reward;
        public List<CampTrialDrop_rewardBean> drop_reward;
        public List<CampTrialPro_rewardBean> pro_reward;
        public string tips;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
