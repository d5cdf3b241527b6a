using game;
using game.tab;

namespace Script.game.constant
{
    /// <summary>
    /// Battle type ids. hangType and battleType share the value 1, so the two cannot be told apart
    /// by value.
    /// </summary>
    public class ArrayConst
    {
        /// <summary> 挂机 </summary>
        public const int hangType = 1;
        /// <summary> 过关战斗 </summary>
        public const int battleType = 1;
        /// <summary> 竞技场进攻 </summary>
        public const int arenaAttackType = 2;
        /// <summary> 竞技场防守 </summary>
        public const int arenaDefenseType = 3;
        /// <summary> 守关之地 </summary>
        public const int expeditionTowerType = 4;
        /// <summary> 遗迹,侥幸,掠夺 </summary>
        public const int ruins1Type = 10;
        /// <summary> 遗迹,侥幸,掠夺 </summary>
        public const int ruins2Type = 11;
        /// <summary> 遗迹,侥幸,掠夺 </summary>
        public const int ruins3Type = 12;
        /// <summary> 占領 </summary>
        public const int OccupyType = 14;
        /// <summary> 战役 </summary>
        public const int CrusadeType = 15;
    }
}
