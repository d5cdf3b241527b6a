/*
 * HeroPanelPowerBean holds an id and three lists whose element types each carry an int min, an int
 * max and a double coe. The three element classes have identical fields but are distinct types. A
 * list of one cannot be assigned to a field of another, so shared handling needs separate
 * overloads or a copy. No code here orders the entries or checks that their ranges do not overlap.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroPanelPower.tab 表的Bean类
    /// </summary>
    public class HeroPanelPowerBean
    {
        public int id;
        /// <summary>
        /// speed_coe, hit_coe and dodge_coe are all null on a fresh instance.
        /// </summary>
        public List<HeroPanelPowerSpeed_coeBean> speed_coe;
        public List<HeroPanelPowerHit_coeBean> hit_coe;
        public List<HeroPanelPowerDodge_coeBean> dodge_coe;
    }

    /// <summary>
    /// /////////////////////HeroPanelPowerBean speed_coe[HeroPanelPowerSpeed_coeBean]///////////////////////
    /// </summary>
    public class HeroPanelPowerSpeed_coeBean
    {
        public int min;
        public int max;
        public double coe;
    }
    /// <summary>
    /// /////////////////////HeroPanelPowerBean hit_coe[HeroPanelPowerHit_coeBean]///////////////////////
    /// </summary>
    public class HeroPanelPowerHit_coeBean
    {
        public int min;
        public int max;
        public double coe;
    }
    /// <summary>
    /// /////////////////////HeroPanelPowerBean dodge_coe[HeroPanelPowerDodge_coeBean]///////////////////////
    /// </summary>
    public class HeroPanelPowerDodge_coeBean
    {
        public int min;
        public int max;
        public double coe;
    }
}
