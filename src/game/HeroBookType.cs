namespace game
{
    /// <summary>
    /// Sub types of hero book items; 601 is a hero's book, whose effect_param1 is the hero id.
    /// </summary>
    public enum HeroBookType
    {
        Hero = 601,
    }
}
