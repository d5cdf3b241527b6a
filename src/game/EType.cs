namespace game
{
    /// <summary>
    /// View levels of the main interface table, the MvcConst view levels.
    /// </summary>
    public enum EType
    {
        LV1 = 1,
        LV2 = 2,
        LV3 = 3,
    }
}
