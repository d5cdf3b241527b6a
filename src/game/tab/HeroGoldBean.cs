/*
 * HeroGoldBean pairs an int id and an int gold with a string material_type, which is null until
 * assigned.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroGold.tab 表的Bean类
    /// </summary>
    public class HeroGoldBean
    {
        public int id;
        public string material_type;
        public int gold;
    }
}
