namespace game
{
    /// <summary>
    /// What a lineup screen was opened for (its Arg.type), the ArrayConst lineup codes: stage
    /// battle 1, arena attack 2, arena defense 3, expedition tower 4.
    /// </summary>
    public enum RequestType
    {
        ConquerStage = 1,
        ConquerVictory = 2,
        Defense = 3,
        ConquerEndless = 4,
    }
}
