/*
 * HeroBean holds hero values as public fields with no logic: ints, strings, two List<int> fields
 * and a run of double fields. A new instance keeps the defaults 0, 0.0 and null for anything not
 * assigned. A list that was never set therefore reads as null, not as empty.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// hero.tab 表的Bean类
    /// </summary>
    public class HeroBean
    {
        public int id;
        public string name;
        public string avatar;
        public int camp;
        public int job;
        public int hero_class;
        public int damageType;
        public int color;
        public int heroGrowUPId;
        public int attck_id;
        public int skillId;
        /// <summary>
        /// passive_skills and firstGetReward are List&lt;int&gt; with no initializer, so both start
        /// as null.
        /// </summary>
        public List<int> passive_skills;
        public string access_method;
        public string story;
        public List<int> firstGetReward;
        public int angry;
        public int quality;
        public int lv;
        public int stamina;
        public int strength;
        public int spirit;
        public int life;
        public int physical_atk;
        public int magic_atk;
        public int physical_def;
        public int magic_def;
        /// <summary>
        /// crit through crit_res are double while the stats around them are int, so a value such as
        /// 0.15 is kept here; casting it to int would drop it to 0.
        /// </summary>
        public double crit;
        public double dodge;
        public double hit;
        public double atk_back;
        public double atk_back_res;
        public double crit_mul;
        public double atk_back_mul;
        public double crit_res;
        public int npc_type;
        public int speed;
    }
}
