using UnityEngine;

/// <summary>
/// Adds the value to hp like other hp results and shows it after a fixed prefix.
/// </summary>
public class FightDamageDodge : FightDamage
{
    public override void InvokeNow(FighterData fighter)
    {
        InvokeHpNow(fighter);
    }

    public override string GetDamageStr()
    {
        return "闪避" + base.GetDamageStr();
    }
}
