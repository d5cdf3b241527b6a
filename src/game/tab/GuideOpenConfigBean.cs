/*
 * GuideOpenConfigBean is a plain data holder with only public fields and no methods, constructor
 * or checks. A new instance has every int at 0 and its string and two lists at null until
 * something assigns them. Nothing in the class ties one field to another, so any rule linking them
 * lives in the code that reads it.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// GuideOpenConfig.tab 表的Bean类
    /// </summary>
    public class GuideOpenConfigBean
    {
        public int id;
        public int type;
        public int step_type;
        /// <summary>
        /// step has no initializer, so on a fresh instance it is null rather than empty, and it
        /// must be null-checked before iterating.
        /// </summary>
        public List<int> step;
        public int be_guide;
        public int be_step;
        public int keypoints;
        public int af_guide;
        public int af_step;
        public int nextstep;
        /// <summary>
        /// checkView is a single string while openView below is a List&lt;int&gt;, so the two are
        /// not interchangeable despite their similar names.
        /// </summary>
        public string checkView;
        public List<int> openView;
        public int TriggerTimes;
        public int playmin;
        public int playmax;
        public int TriggerAction;
        public int TriggerCondition;
        public int TriggerValue1;
        public int TriggerValue2;
        public int ActionValue1;
        public int ActionValue2;
    }
}
