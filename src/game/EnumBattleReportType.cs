namespace game
{
    /// <summary>
    /// Fight types of FightResult requests and replies; occupying a map is 14 (ArrayConst.OccupyType).
    /// </summary>
    public enum EnumBattleReportType
    {
        JourneyOccupyReport = 14,
    }
}
