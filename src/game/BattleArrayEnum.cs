namespace game
{
    /// <summary>
    /// Server lineup types (BattleArrayModel.netData.type), the ArrayConst codes.
    /// </summary>
    public enum BattleArrayEnum
    {
        HANG_NORMAL = 1,
        ARENA_ATTACN = 2,
        ARENA_DEFENSE = 3,
    }
}
