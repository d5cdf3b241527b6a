/*
 * HeroPurifiAddBean has no id field; its first field is numb. It mixes int flat values with double
 * fields ending in _pro or _strpro, so paired fields differ in type: life is int while life_pro is
 * double.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroPurifiAdd.tab 表的Bean类
    /// </summary>
    public class HeroPurifiAddBean
    {
        public int numb;
        public int hero_lv;
        public int reincarnationLv;
        public int washLv;
        public int costItemTid;
        public int costItemCount;
        public int life;
        public int physical_atk;
        public int magic_atk;
        public int physical_def;
        public int magic_def;
        /// <summary>
        /// life_pro and the four fields after it are double, unlike speed at the end, which is int.
        /// </summary>
        public double life_pro;
        public double physical_atk_pro;
        public double magic_atk_pro;
        public double physical_def_strpro;
        public double magic_def_strpro;
        public int speed;
    }
}
