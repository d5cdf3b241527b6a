namespace game
{
    /// <summary>
    /// Battle order mission status, the mission codes (MissionStatus): 2 to claim, 3 claimed.
    /// </summary>
    public enum STATUS
    {
        CGLQ = 2,
        DAST = 3,
    }
}
