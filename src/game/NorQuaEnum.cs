namespace game
{
    /// <summary>
    /// Item qualities 1 white, 2 green, 3 blue, 4 purple, 5 gold, 6 orange (HeroAndDebrisResolveMoreView);
    /// brown is not among them and follows as 7.
    /// </summary>
    public enum NorQuaEnum
    {
        Brown = 7,
    }
}
