/// <summary>
/// Event names for the fight message system, each a constant string equal to its own name.
/// FakeFightFsm broadcasts OnChangeCurReadyAttackerId through FightMessageManager, passing the new
/// ready fighter id.
/// </summary>
public static class FightEvent
{
    public const string OnDamage = "OnDamage";
    public const string OnFightWinOrFail = "OnFightWinOrFail";
    public const string OnFightSurrender = "OnFightSurrender";
    public const string OnFightGameOver = "OnFightGameOver";
    public const string OnAddFighterView = "OnAddFighterView";
    public const string OnRemoveFighterData = "OnRemoveFighterData";
    public const string OnFighterHpChanged = "OnFighterHpChanged";
    public const string OnFighterMpChanged = "OnFighterMpChanged";
    public const string OnFighterDead = "OnFighterDead";
    public const string OnFighterViewDead = "OnFighterViewDead";
    public const string CheckFigterDead = "CheckFigterDead";
    public const string OnReadyFighters = "OnReadyFighters";
    public const string OnPlaySpeedBar = "OnPlaySpeedBar";
    public const string OnFighterSpeedChanged = "OnFighterSpeedChanged";
    public const string OnPlayRoleActFinish = "OnPlayRoleActFinish";

    public const string OnChangeCurReadyAttackerId = "OnChangeCurReadyAttackerId";

    public const string OnStartPlayRoleAct = "OnStartPlayRoleAct";
    public const string OnBuffAdded = "OnBuffAdded";
    public const string OnBuffTrigger = "OnBuffTrigger";
    public const string OnBuffRemoved = "OnBuffRemoved";
    public const string OnBuffRemainChanged = "OnBuffRemainChanged";

    public const string OnBuffClear = "OnBuffClear";
    public const string OnUpdateFighterAllBuffs = "OnUpdateFighterAllBuffs";
    public const string OnTriggerEffectPlay = "OnTriggerEffectPlay";
    public const string OnUpdateFighterMp = "OnUpdateFighterMp";

    public const string OnFightTimeOut = "OnFightTimeOut";
    public const string OnFighterReborn = "OnFighterReborn";
    public const string OnUseSkillAnim = "OnUseSkillAnim";

    /// <summary>
    /// Same text as the literal that FakeFightStateFightFinish broadcasts, though that call goes
    /// through MessageManager and not FightMessageManager.
    /// </summary>
    public const string OnFakeFightRounfFinish = "OnFakeFightRounfFinish";

    /// <summary>
    /// This is an internal static field, not a const. It is read at run time and cannot appear in
    /// case labels or attribute arguments.
    /// </summary>
    internal static string OnFightStatePlayASkillResultFinish = "OnFightStatePlayASkillResultFinish";
}
