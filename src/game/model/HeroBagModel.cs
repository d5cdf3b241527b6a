/*
 * Wraps one hero's bag entry from the server together with its hero and item config rows, both
 * looked up by heroId when the object is built. It also computes a fighting power from the network
 * stats and a shared coefficient row.
 */
using game.proto;
using game.tab;

namespace game.model
{
    /// <summary>
    /// 英雄背包数据
    /// </summary>
    public class HeroBagModel
    {
        /// <summary>
        /// 表格数据
        /// </summary>
        public readonly HeroBean cfgData;

        /// <summary>
        /// 网络数据
        /// </summary>
        public readonly HeroBagStruct netData;

        public readonly ItemBean itemBean;

        public HeroBagModel(HeroBagStruct netData)
        {
            this.netData = netData;
            cfgData = TableManager.GetHeroData(netData.heroId);
            // The item row is also keyed by heroId, so the hero id is used here as an item table
            // id.
            itemBean = TableManager.GetItemData(netData.heroId);
        }

        public int GetAptitude()
        {
            return netData.aptitude;
        }

        public int GetQuality()
        {
            return DB.HeroDB.GetHeroQuality(this);
        }
        
        public string jobName
        {
            get { return DB.HeroDB.GetJobName(this.cfgData.id); }
        }
        
        public float fightingPower
        {
            get { return GetFightPower(); }
        }
        
        public float GetFightPower()
        {
            var combatvalueBean = TableManagerExt.GetCombatvalueData();
            // Sums three aptitude × physique × life_coe terms with power × atk_coe and spirit ×
            // atk_coe. Example: aptitude 2, physique 3, life_coe 1, power 10, spirit 5 and atk_coe
            // 2 give 6 + 6 + 6 + 20 + 10 = 48.
            return (float)(netData.aptitude * netData.physique * combatvalueBean.life_coe + netData.power * combatvalueBean.atk_coe +
                   netData.aptitude * netData.physique * combatvalueBean.life_coe + netData.spirit * combatvalueBean.atk_coe +
                   netData.aptitude * combatvalueBean.life_coe * netData.physique);
        }
    }
}
