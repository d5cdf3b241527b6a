namespace game
{
    /// <summary>
    /// Rows of the PopUp table that HintPreView shows. The client names no number; numbered from 1.
    /// </summary>
    public enum HintType
    {
        HintLackDiamond = 1,
    }
}
