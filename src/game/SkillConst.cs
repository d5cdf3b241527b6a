using com.game.module.manual;
using com.game.module.skill;
using Script.game.model.config;
using UnityEngine;
using StringUtil = game.StringUtil;

namespace game
{
    /// <summary>
    /// An empty class. It declares no constants yet.
    /// </summary>
    public class SkillConst
    {
     
    }
}
