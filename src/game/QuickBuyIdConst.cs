namespace game
{
    /// <summary>
    /// Item ids that pay for quick buys: bound points first, then gold (MainDB tries 2, then 1).
    /// </summary>
    public enum QuickBuyIdConst
    {
        Gold = 1,
        BoundPoint = 2,
    }
}
