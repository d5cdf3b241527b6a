using game.proto;

/// <summary>
/// Applies the damage a buff deals when it triggers (BuffEffectDamage): the buff's value as a
/// FightDamage of the buff effect's type, then the HP the server reports after it.
/// </summary>
public class FightBuffDamagePlayer
{
    protected BuffEffectStruct effect;
    protected int targetId;

    public FightBuffDamagePlayer(BuffEffectStruct effect, int targetId)
    {
        this.effect = effect;
        this.targetId = targetId;
    }

    public void Play()
    {
        FighterData fighter = FightScene.instance.fightData.GetFighter(targetId);
        FightDamage damage = FightDamage.Create(targetId, effect.value, effect.type, 0);
        damage.from = effect.roleId;
        damage.Invoke(fighter);
        fighter.SetServerHp(effect.lastHp);
    }
}
