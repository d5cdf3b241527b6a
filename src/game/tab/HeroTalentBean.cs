/*
 * HeroTalentBean holds node values plus two lists, node_attr and node_attr2. Their element types
 * both carry an int lv, an int id and a double value, yet they are distinct classes and not
 * interchangeable. parent_node is a List<int>, so one record can hold several ints there, and
 * nothing here checks them.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroTalent.tab 表的Bean类
    /// </summary>
    public class HeroTalentBean
    {
        public int id;
        public int node_type;
        public string node_name;
        public List<HeroTalentNode_attrBean> node_attr;
        public List<HeroTalentNode_attr2Bean> node_attr2;
        public int skill;
        /// <summary>
        /// parent_node is null on a fresh instance, and that case has to be handled separately from
        /// an empty list.
        /// </summary>
        public List<int> parent_node;
        public int fight;
        public int lvMax;
        public string icon;
        public string info;
    }

    /// <summary>
    /// /////////////////////HeroTalentBean node_attr[HeroTalentNode_attrBean]///////////////////////
    /// </summary>
    public class HeroTalentNode_attrBean
    {
        public int lv;
        public int id;
        public double value;
    }
    /// <summary>
    /// /////////////////////HeroTalentBean node_attr2[HeroTalentNode_attr2Bean]///////////////////////
    /// </summary>
    public class HeroTalentNode_attr2Bean
    {
        public int lv;
        public int id;
        public double value;
    }
}
