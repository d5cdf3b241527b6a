/*
 * HeroskillLevelBean pairs int ids with two text fields, qualitytxt and skilltxt, which are null
 * until assigned.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroskillLevel.tab 表的Bean类
    /// </summary>
    public class HeroskillLevelBean
    {
        public int id;
        public int heroid;
        public int quality;
        public string qualitytxt;
        public int skillid;
        public string skilltxt;
    }
}
