/*
 * Groups fixed fight values: win and lose result codes, the two camp indices, a scene-type ID for
 * each game mode, and caps on players and formations per battle.
 */
using UnityEngine;

namespace game
{
    public class FightConst
    {
        //胜利
        public static int Win = 2;

        //失败
        public static int Lose = 1;

        //敌我阵营
        public static int TeamCamp = 0;
        /// <summary>
        /// Camps are plain ints, so your side is 0 and the enemy side is 1.
        /// </summary>
        public static int EnemyCamp = 1;

        //场景类型
        //世界BOSS
        public const int MapBossType = 0;

        //闯塔
        public const int ScrollType = 1;

        //远征
        public const int ExpeditionType = 4;

        //护送
        public const int EscortType = 5;

        //大陆冒险
        public const int MapOccupyType = 14;

        //怒斩万魔 秘境战场
        public const int CrusadeType = 15;

        //秘境
        public const int EctypeType = 7;

        //遗迹
        public const int RuinsSceneType0 = 10;
        /// <summary>
        /// Ruins use three scene type IDs in a row, 10 to 12, so a test for any ruins scene has to
        /// match all three.
        /// </summary>
        public const int RuinsSceneType1 = 11;
        public const int RuinsSceneType2 = 12;

        //地下城(镇妖殿)
        public const int MagicCaveSceneType = 13;
        

        //战斗
        public const int MaxPlayerCount = 6;

        //最大的阵法数量
        public const int MaxFormationCount = 6;
    }
}
