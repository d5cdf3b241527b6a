/// <summary>
/// Sprite atlas names that all begin with "atlas_". Because they are const, a changed value takes
/// effect only in code that is recompiled.
/// </summary>
public static class SpriteAtlasNames
{
    public const string Common = "atlas_common";
    public const string BuffIcons = "atlas_buff_icon";
    public const string Fight = "atlas_fight";
    public const string HeroFightPaint = "atlas_hero_fight_paint";
    public const string HeroHeadIcon = "atlas_hero_head_icon";
    public const string HeroJobIcon = "atlas_hero_job_icon";
    public const string Items = "atlas_items";
    public const string skillIcon = "atlas_skill_icon";
    public const string worldMap = "atlas_world_map";
    public const string IconAll = "atlas_all";
    public const string Effect = "atlas_effect";
}
