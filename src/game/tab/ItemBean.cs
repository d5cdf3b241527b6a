/*
 * ItemBean describes one item as public fields plus three lists of nested records. recycle entries
 * pair an int itemId with an int amount, price entries pair an int quality with an int cost, and
 * channe entries pair a string txt with an int skip. There are no methods, so every list and
 * string starts null and every int starts at 0.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// item.tab 表的Bean类
    /// </summary>
    public class ItemBean
    {
        public int id;
        public string name;
        /// <summary>
        /// name2 is a separate string from name, and neither is derived from the other.
        /// </summary>
        public string name2;
        public string icon;
        public int type;
        public int sub_type;
        public int maxnum;
        public int quality;
        public int effect;
        /// <summary>
        /// effect_param1 to effect_param3 are plain ints, and this class gives them no meaning
        /// beyond their stored values.
        /// </summary>
        public int effect_param1;
        public int effect_param2;
        public int effect_param3;
        public int auto_use;
        public string desc;
        public string output_desc;
        public int tips_type;
        public string purpose_desc;
        public int jump_id;
        public string jump_des;
        /// <summary>
        /// recycle, price and channe are all null on a new instance, so test for null before
        /// reading Count.
        /// </summary>
        public List<ItemRecycleBean> recycle;
        public int bag_tab;
        public int sort;
        public int auction;
        public List<ItemPriceBean> price;
        public int source;
        public List<ItemChanneBean> channe;
    }

    /// <summary>
    /// /////////////////////ItemBean recycle[ItemRecycleBean]///////////////////////
    /// </summary>
    public class ItemRecycleBean
    {
        public int itemId;
        public int amount;
    }
    /// <summary>
    /// /////////////////////ItemBean price[ItemPriceBean]///////////////////////
    /// </summary>
    public class ItemPriceBean
    {
        public int quality;
        public int cost;
    }
    /// <summary>
    /// /////////////////////ItemBean channe[ItemChanneBean]///////////////////////
    /// </summary>
    public class ItemChanneBean
    {
        public string txt;
        public int skip;
    }
}
