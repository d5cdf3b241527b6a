namespace game
{
    /// <summary>
    /// Lineup types sent as FormationArg.type and as the fight type of FightResult, the same codes
    /// as ArrayConst: 3 is the arena defense lineup, 4 the expedition lineup.
    /// </summary>
    public class BattleArrayType
    {
        public const int DefendGuard = 3;
        public const int PlayExpedition = 4;
    }
}
