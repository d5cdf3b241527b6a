/*
 * HeroQualityAddBean is a flat record of ints and doubles with no methods or lists, so every field
 * defaults to 0 or 0.0 until assigned. Cost fields come as Tid/Count int pairs for heroes and for
 * items. Most stat fields after magic_def are double, with speed as an int among them.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroQualityAdd.tab 表的Bean类
    /// </summary>
    public class HeroQualityAddBean
    {
        public int id;
        public int tid;
        public int hero_lv;
        public int awakenLv;
        /// <summary>
        /// costHeroTid/costHeroCount and costItemTid/costItemCount are independent int pairs, and
        /// nothing in the class requires a count to be set when its Tid is.
        /// </summary>
        public int costHeroTid;
        public int costHeroCount;
        public int costItemTid;
        public int costItemCount;
        public int life;
        public int physical_atk;
        public int magic_atk;
        public int physical_def;
        public int magic_def;
        public double physical_atk_pro;
        public double magic_atk_pro;
        public double physical_def_strpro;
        public double magic_def_strpro;
        public double life_pro;
        public double crit;
        public double dodge;
        public double atk_back;
        /// <summary>
        /// speed is int while its neighbours are double, so a fractional value must be truncated or
        /// rounded before it can be stored here.
        /// </summary>
        public int speed;
        public double crit_mul;
        public double crit_res;
        public double hit;
        public double suck_blood_ratio;
        public double damge_dec;
        public double angry_recover_pro;
        public double ign_def_def;
        public double ign_def_mag;
        public double damge_back;
        public double heal_pro;
        public int activateSkillId;
        public int talent;
    }
}
