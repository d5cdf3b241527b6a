namespace game
{
    /// <summary>
    /// Function ids (Functionopen table). The ranking is 105, the icon RankModule marks.
    /// </summary>
    public enum OpenModuleEnum
    {
        PowerRankingOpenUpper = 105,
    }
}
