/*
 * HeroLvBean is a flat record of five int fields with no behaviour, so unset fields read 0.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroLv.tab 表的Bean类
    /// </summary>
    public class HeroLvBean
    {
        public int id;
        public int costItemTid;
        public int costItemCount;
        public int talent;
        public int talent_1;
    }
}
