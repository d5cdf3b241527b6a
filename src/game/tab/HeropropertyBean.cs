/*
 * HeropropertyBean pairs an int id with five double fields, sup_one through sup_five, each
 * defaulting to 0.0.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroproperty.tab 表的Bean类
    /// </summary>
    public class HeropropertyBean
    {
        public int id;
        public double sup_one;
        public double sup_two;
        public double sup_three;
        public double sup_four;
        public double sup_five;
    }
}
