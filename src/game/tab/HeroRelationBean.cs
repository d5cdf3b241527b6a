/*
 * HeroRelationBean combines ints, strings, a List<int> named hero and a list of
 * HeroRelationAttributeBean entries. Each entry pairs an int attribute with a double num. Both
 * classes are bare field holders, so the lists stay null until assigned.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroRelation.tab 表的Bean类
    /// </summary>
    public class HeroRelationBean
    {
        public int id;
        public int type;
        public int level;
        public string relation;
        public List<int> hero;
        public int value1;
        public int value2;
        public List<HeroRelationAttributeBean> attribute;
        public string explain;
    }

    /// <summary>
    /// /////////////////////HeroRelationBean attribute[HeroRelationAttributeBean]///////////////////////
    /// </summary>
    public class HeroRelationAttributeBean
    {
        /// <summary>
        /// This attribute is an int on the element type. It is distinct from HeroRelationBean's
        /// attribute list field, which holds these elements.
        /// </summary>
        public int attribute;
        public double num;
    }
}
