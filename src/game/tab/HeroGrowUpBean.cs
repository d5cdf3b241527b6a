/*
 * HeroGrowUpBean holds int bounds and two lists of nested records, each nested type pairing an int
 * min/max range with a double rate. Both the outer and the nested types have public fields only.
 * Nothing checks that a min is at most its max.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroGrowUp.tab 表的Bean类
    /// </summary>
    public class HeroGrowUpBean
    {
        public int id;
        public int quality;
        /// <summary>
        /// These top-level qualityMin and qualityMax are separate fields from the same-named ones
        /// inside HeroGrowUpQuality_probBean, so changing one does not change the other.
        /// </summary>
        public int qualityMin;
        public int qualityMax;
        public int attrMin;
        public int attrMax;
        public int awaken15;
        public int awaken20;
        /// <summary>
        /// quality_prob and attr_prob are both null on a new instance.
        /// </summary>
        public List<HeroGrowUpQuality_probBean> quality_prob;
        public List<HeroGrowUpAttr_probBean> attr_prob;
    }

    /// <summary>
    /// /////////////////////HeroGrowUpBean quality_prob[HeroGrowUpQuality_probBean]///////////////////////
    /// </summary>
    public class HeroGrowUpQuality_probBean
    {
        public int qualityMin;
        public int qualityMax;
        public double rate;
    }
    /// <summary>
    /// /////////////////////HeroGrowUpBean attr_prob[HeroGrowUpAttr_probBean]///////////////////////
    /// </summary>
    public class HeroGrowUpAttr_probBean
    {
        public int attrMin;
        public int attrMax;
        public double rate;
    }
}
