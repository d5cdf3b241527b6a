namespace game
{
    /// <summary>
    /// Lineup type a BattleArraySettingManager loads (SetType), numbered as RequestType.
    /// </summary>
    public enum ArraySettingType
    {
        ConquerVictory = 2,
    }
}
