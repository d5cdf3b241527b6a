/*
 * LevelsFFHBean holds ints, strings and three lists. costItem entries have an int id and count,
 * firstAwards entries have an int id, quality and count, and awards entries have an int id, per,
 * min and max. Nothing in these classes keeps min at most max, and all lists start null.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// levelsFFH.tab 表的Bean类
    /// </summary>
    public class LevelsFFHBean
    {
        public int id;
        public int chapterId;
        /// <summary>
        /// checkPointSerialNum is a string, so it compares as text rather than as a number: under
        /// ordinal comparison "10" sorts before "9".
        /// </summary>
        public string checkPointSerialNum;
        public string checkPointName;
        public string bg;
        public int type;
        public int armyId;
        public string jpg;
        public List<LevelsFFHCostItemBean> costItem;
        public int challengesCount;
        public List<LevelsFFHFirstAwardsBean> firstAwards;
        public List<LevelsFFHAwardsBean> awards;
        public int trisgame;
        /// <summary>
        /// trispro is the only double field in the class, so unlike trisgame above it can hold a
        /// fraction.
        /// </summary>
        public double trispro;
        public int mapplot;
    }

    /// <summary>
    /// /////////////////////LevelsFFHBean costItem[LevelsFFHCostItemBean]///////////////////////
    /// </summary>
    public class LevelsFFHCostItemBean
    {
        public int id;
        public int count;
    }
    /// <summary>
    /// /////////////////////LevelsFFHBean firstAwards[LevelsFFHFirstAwardsBean]///////////////////////
    /// </summary>
    public class LevelsFFHFirstAwardsBean
    {
        public int id;
        public int quality;
        public int count;
    }
    /// <summary>
    /// /////////////////////LevelsFFHBean awards[LevelsFFHAwardsBean]///////////////////////
    /// </summary>
    public class LevelsFFHAwardsBean
    {
        public int id;
        public int per;
        public int min;
        public int max;
    }
}
