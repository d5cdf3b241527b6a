namespace game
{
    /// <summary>
    /// FormationArg.mode for escort fights: the normal battle page, as the escort's own fight
    /// opens it (EscortView, mode 0).
    /// </summary>
    public enum BattleMode
    {
        ESCORT_MEET_ENEMY = 0,
    }
}
