/*
 * JjcaiBean holds int fields plus name and icon strings. Jjc_herocoe is the only double, so it
 * alone can hold a fraction such as 1.5.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// Jjcai.tab 表的Bean类
    /// </summary>
    public class JjcaiBean
    {
        public int id;
        public int integral;
        public string name;
        public string icon;
        public int formation;
        public int npc;
        public int ai_lv;
        public double Jjc_herocoe;
        public int ai_power;
    }
}
