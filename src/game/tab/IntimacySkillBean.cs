/*
 * IntimacySkillBean holds an int id, a List<int> role_id and an int name. Note that name is an int
 * here, not a string.
 */
using System.Collections.Generic;
using LitJson;
using Newtonsoft.Json;
using UnityEngine;

namespace game.tab
{
    /// <summary>
    /// intimacySkill.tab 表的Bean类
    /// </summary>
    public class IntimacySkillBean
    {
        public int id;
        public List<int> role_id;
        public int name;
    }
}
