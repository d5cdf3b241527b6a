using game.proto;

/// <summary>
/// Plays one harm entry of a skill effect on its target: the harm becomes a FightDamage of the
/// harm's type, applied to the fighter and shown by the hud.
/// </summary>
public class FightHarmPlayer
{
    public static FightHarmPlayer Create(HarmStruct harm, int effectId)
    {
        FightHarmPlayer result = new FightHarmPlayer();
        result.harm = harm;
        result.effectId = effectId;
        return result;
    }

    public HarmStruct harm { protected set; get; }
    public int effectId { protected set; get; }
    protected int from = -1;

    /// <summary>
    /// Names the fighter the harm comes from; by default it has none (-1).
    /// </summary>
    public void SetFrom(int fromId)
    {
        from = fromId;
    }

    public FightAnimPlayResult Play()
    {
        // harm.harm is signed: negative lowers HP, as FightDamage.InvokeHpNow adds it.
        FightDamage damage = FightDamage.Create(harm.id, harm.harm, harm.type, harm.status);
        damage.from = from;
        damage.otherList = harm.otherList;
        damage.Invoke(FightScene.instance.fightData.GetFighter(harm.id));
        return new FightAnimPlayResult(damage.duration);
    }
}
