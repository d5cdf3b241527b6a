/*
 * JDramaBean pairs an int id with a string detail that is null until assigned.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// jDrama.tab 表的Bean类
    /// </summary>
    public class JDramaBean
    {
        public int id;
        public string detail;
    }
}
