/*
 * HeroUpStarBean holds an id and three lists, starup_five, starup_four and starup_three, each
 * element pairing an int itemid with an int itemnum. The element classes share that field set but
 * are distinct types, so code that handles all three needs a separate path or a copy for each. All
 * three lists start as null.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroUpStar.tab 表的Bean类
    /// </summary>
    public class HeroUpStarBean
    {
        public int id;
        public List<HeroUpStarStarup_fiveBean> starup_five;
        public List<HeroUpStarStarup_fourBean> starup_four;
        public List<HeroUpStarStarup_threeBean> starup_three;
    }

    /// <summary>
    /// /////////////////////HeroUpStarBean starup_five[HeroUpStarStarup_fiveBean]///////////////////////
    /// </summary>
    public class HeroUpStarStarup_fiveBean
    {
        public int itemid;
        public int itemnum;
    }
    /// <summary>
    /// /////////////////////HeroUpStarBean starup_four[HeroUpStarStarup_fourBean]///////////////////////
    /// </summary>
    public class HeroUpStarStarup_fourBean
    {
        public int itemid;
        public int itemnum;
    }
    /// <summary>
    /// /////////////////////HeroUpStarBean starup_three[HeroUpStarStarup_threeBean]///////////////////////
    /// </summary>
    public class HeroUpStarStarup_threeBean
    {
        public int itemid;
        public int itemnum;
    }
}
