using Script.game.model.config;
using UnityEngine;

namespace game
{
    /// <summary>
    /// An empty class. It declares no constants yet.
    /// </summary>
    public class SkillTargetConst
    {
    }
}
