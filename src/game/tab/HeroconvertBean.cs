/*
 * HeroconvertBean keeps three int fields besides id and a list of HeroconvertHero_shatter_sellBean
 * entries, each an int itemid with an int amount. hero_shatter is an int and hero_shatter_sell is
 * a list; their similar names do not link them in code.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroconvert.tab 表的Bean类
    /// </summary>
    public class HeroconvertBean
    {
        public int id;
        public int intimacy_amount;
        public int intimacy;
        public int hero_shatter;
        public List<HeroconvertHero_shatter_sellBean> hero_shatter_sell;
    }

    /// <summary>
    /// /////////////////////HeroconvertBean hero_shatter_sell[HeroconvertHero_shatter_sellBean]///////////////////////
    /// </summary>
    public class HeroconvertHero_shatter_sellBean
    {
        public int itemid;
        public int amount;
    }
}
