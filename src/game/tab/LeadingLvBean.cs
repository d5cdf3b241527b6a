/*
 * LeadingLvBean is four ints with no logic, and its first field is level rather than id; unset
 * fields read 0.
 */
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// leadingLv.tab 表的Bean类
    /// </summary>
    public class LeadingLvBean
    {
        public int level;
        public int item_1;
        public int num_1;
        public int lv_exp;
    }
}
