/*
 * ItemBoxBean carries an id, a name, two int fields and three lists. awards holds int
 * awards_min/awards_max ranges, award holds an int id, an int count and a double rate, and
 * Quality_min holds an int Quality and a double rate. Because awards and award hold different
 * element types, assigning one to the other fails to compile. All three lists start null.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// itemBox.tab 表的Bean类
    /// </summary>
    public class ItemBoxBean
    {
        public int id;
        public string name;
        public int type;
        public List<ItemBoxAwardsBean> awards;
        public int outType;
        /// <summary>
        /// award holds ItemBoxAwardBean elements, unlike awards above, which holds
        /// ItemBoxAwardsBean ranges.
        /// </summary>
        public List<ItemBoxAwardBean> award;
        public List<ItemBoxQuality_minBean> Quality_min;
    }

    /// <summary>
    /// /////////////////////ItemBoxBean awards[ItemBoxAwardsBean]///////////////////////
    /// </summary>
    public class ItemBoxAwardsBean
    {
        public int awards_min;
        public int awards_max;
    }
    /// <summary>
    /// /////////////////////ItemBoxBean award[ItemBoxAwardBean]///////////////////////
    /// </summary>
    public class ItemBoxAwardBean
    {
        public int id;
        public int count;
        public double rate;
    }
    /// <summary>
    /// /////////////////////ItemBoxBean Quality_min[ItemBoxQuality_minBean]///////////////////////
    /// </summary>
    public class ItemBoxQuality_minBean
    {
        /// <summary>
        /// Quality is capitalised, and since C# names are case-sensitive it is a separate member
        /// from any lower-case quality field elsewhere.
        /// </summary>
        public int Quality;
        public double rate;
    }
}
