/*
 * IntimacylvBean is a two-field record: an int numb and a string describe.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// intimacylv.tab 表的Bean类
    /// </summary>
    public class IntimacylvBean
    {
        public int numb;
        public string describe;
    }
}
