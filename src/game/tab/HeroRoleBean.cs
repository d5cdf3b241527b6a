/*
 * HeroRoleBean is the widest record here: ints, many strings, several List<int> fields and a list
 * of HeroRoleCenter_coordinateBean points. It has no methods, so every string and list starts null
 * and every number starts at 0. Several stats come as an int base followed by a double with a
 * _corr suffix, so the two values in each pair differ in type.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroRole.tab 表的Bean类
    /// </summary>
    public class HeroRoleBean
    {
        public int id;
        /// <summary>
        /// role_id is its own int field, independent of id above, and the class does not keep the
        /// two equal.
        /// </summary>
        public int role_id;
        public string name;
        public int hero_type;
        public int role_type;
        public int hero_ck_type;
        public int limit_type;
        public int sp_type;
        public string avatar;
        public string avatar1;
        public string avatar2;
        public int camp;
        public string prop_icon;
        public int job;
        public string job_icon;
        public int star;
        public string gift_icon;
        public string gift_title;
        public string gift_describe;
        public string positioning;
        public string hclassic;
        public string drawing;
        public int upturn;
        /// <summary>
        /// center_coordinate is a list rather than a single point, and it is null on a new
        /// instance.
        /// </summary>
        public List<HeroRoleCenter_coordinateBean> center_coordinate;
        public int state_vary;
        /// <summary>
        /// skill_list, talent_skill and local below are List&lt;int&gt; without initializers, so
        /// each is null until assigned.
        /// </summary>
        public List<int> skill_list;
        public List<int> talent_skill;
        public int waking_type;
        public int prop_type;
        public int num;
        public List<int> local;
        public string icon;
        public string icon2;
        public int ad;
        /// <summary>
        /// ad_corr is double while ad is int, and the same int/double split holds for hp/hp_corr,
        /// defend/df_corr and speed/speed_corr.
        /// </summary>
        public double ad_corr;
        public int hp;
        public double hp_corr;
        public int defend;
        public double df_corr;
        public int speed;
        public double speed_corr;
        public double crit;
        public double crit_damage;
        public double atk_pinch;
        public double effect_hit;
        public double effect_resist;
    }

    /// <summary>
    /// /////////////////////HeroRoleBean center_coordinate[HeroRoleCenter_coordinateBean]///////////////////////
    /// </summary>
    public class HeroRoleCenter_coordinateBean
    {
        /// <summary>
        /// X and Y are int, so only whole-number coordinates fit.
        /// </summary>
        public int X;
        public int Y;
    }
}
