namespace game
{
    /// <summary>
    /// Failure-guide battle kinds: which heroes FailGuideManager checks after a lost battle.
    /// </summary>
    public enum FGuideType
    {
        挂机突破 = 1,
        远征突破 = 2,
    }

    /// <summary>
    /// The failed battle's FGuideType, read by the lose popup; hang-up until a battle sets it.
    /// </summary>
    public static class FailGuideInterFace
    {
        public static FGuideType BattleFialType = FGuideType.挂机突破;
    }
}
