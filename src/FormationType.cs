/// <summary>
/// Lineup types of FormationArg.type. A map defense team is the occupy lineup (ArrayConst.OccupyType).
/// </summary>
public enum FormationType
{
    MapDefenseBattle = 14,
}
