/*
 * HeroTalentMapBean pairs an int id with a List<int> talent_map that is null until assigned.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroTalentMap.tab 表的Bean类
    /// </summary>
    public class HeroTalentMapBean
    {
        public int id;
        public List<int> talent_map;
    }
}
