/*
 * Keeps fight settings: the sound type, which is reset to -1 (none) on creation and on Clear, and
 * the playback speed, which is built from the FightDefine scales.
 */
using com.fentavan.config;
using com.fentavan.mvc.model;
using game.proto;
using game.tab;
using XLua;
using game.fight;

namespace game
{
    [Hotfix]
    public class FightDB : BaseModel
    {
        /// <summary>
        /// 0战斗BGM 1决斗BGM -1没有
        /// </summary>
        public int fightSoundType;

        public override void Clear()
        {
            base.Clear();
            fightSoundType = -1;
        }

        public float GetSpeed(bool ignoreProgramSpeedScale)
        {
            float baseSpeed = 1f;

            if (ignoreProgramSpeedScale==true)
            {
                // For example, a planSpeedScale of 2 and a programSpeedScale of 1.5 give 2 here
                // and 3 below.
                return baseSpeed * FightDefine.planSpeedScale;
            }

            return baseSpeed * FightDefine.planSpeedScale * FightDefine.programSpeedScale;
        }

        public FightDB()
        {
            fightSoundType = -1;
        }
    }
}
