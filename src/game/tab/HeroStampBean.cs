/*
 * HeroStampBean holds an id and three lists, zone_five, zone_four and zone_three, whose element
 * types each have an int num, an int id and a double val. The three element classes share those
 * fields but are separate types, so they cannot be mixed in one list without conversion. Each
 * element's id is a separate field from the outer HeroStampBean id.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroStamp.tab 表的Bean类
    /// </summary>
    public class HeroStampBean
    {
        public int id;
        /// <summary>
        /// zone_five, zone_four and zone_three are all null on a fresh instance.
        /// </summary>
        public List<HeroStampZone_fiveBean> zone_five;
        public List<HeroStampZone_fourBean> zone_four;
        public List<HeroStampZone_threeBean> zone_three;
    }

    /// <summary>
    /// /////////////////////HeroStampBean zone_five[HeroStampZone_fiveBean]///////////////////////
    /// </summary>
    public class HeroStampZone_fiveBean
    {
        public int num;
        public int id;
        public double val;
    }
    /// <summary>
    /// /////////////////////HeroStampBean zone_four[HeroStampZone_fourBean]///////////////////////
    /// </summary>
    public class HeroStampZone_fourBean
    {
        public int num;
        public int id;
        public double val;
    }
    /// <summary>
    /// /////////////////////HeroStampBean zone_three[HeroStampZone_threeBean]///////////////////////
    /// </summary>
    public class HeroStampZone_threeBean
    {
        public int num;
        public int id;
        public double val;
    }
}
