namespace game.tab
{
    /// <summary>
    /// Table names as registered in TableManager.
    /// </summary>
    public static class L
    {
        public const string Functionopen = "Functionopen";
        public const string MainInterface = "MainInterface";
    }
}
