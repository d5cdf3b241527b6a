/*
 * HeroExpBean is an int id with three more int fields and no methods, so any field left unassigned
 * reads 0.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// heroExp.tab 表的Bean类
    /// </summary>
    public class HeroExpBean
    {
        public int id;
        public int r5Exp;
        public int r4Exp;
        public int r3Exp;
    }
}
