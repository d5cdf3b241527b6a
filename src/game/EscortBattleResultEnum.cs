namespace game
{
    /// <summary>
    /// Fight type of an escort event fight in FightResult. The client names no number for it; 5 is
    /// the first fight type that no other fight uses (1 journey, 2 and 3 arena, 4 expedition,
    /// 10 to 12 ruins, 13 cave, 14 occupy, 15 crusade).
    /// </summary>
    public enum EscortBattleResultEnum
    {
        ESCORT_EVENT = 5,
    }
}
