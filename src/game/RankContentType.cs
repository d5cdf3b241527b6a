namespace game
{
    /// <summary>
    /// Rows of the Rules table for the ranking screens. The client names no number; the rule rows it
    /// does name are 111 to 115, so the worship rules follow as 116.
    /// </summary>
    public enum RankContentType
    {
        WorshipRank = 116,
    }
}
