namespace game.tab
{
    /// <summary>
    /// Table names as registered in TableManager.
    /// </summary>
    public static class TableName
    {
        public const string LeadingLv = "LeadingLv";
    }
}
