/*
 * Holds six label strings in Chinese, each matching its field name; because they are writable
 * static fields, any code can replace a label at runtime.
 */
namespace Script.game.constant
{
    public class FightLossCanIntensifyConst
    {
        public FightLossCanIntensifyConst()
        {
        }

        public static string canLevelUp = "可升级";
        public static string canWearEquip = "可穿戴装备";
        public static string canIntensifyTalent = "可强化天赋";
        public static string canStarUp = "可升星";
        public static string canIntensifySkill = "可强化技能";
        public static string canIntensifyEquip = "可强化装备";
    }
}
