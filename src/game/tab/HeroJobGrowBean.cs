/*
 * HeroJobGrowBean stores an int id and an int job plus five double coefficient fields. The doubles
 * keep fractions such as 1.25 that an int field could not hold.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroJobGrow.tab 表的Bean类
    /// </summary>
    public class HeroJobGrowBean
    {
        public int id;
        public int job;
        public double hp_coefficient;
        public double ad_coefficient;
        public double matk_coefficient;
        public double dc_defense_coefficient;
        public double mdc_defense_coefficient;
    }
}
