/*
 * Adds the value to the fighter's MP and never shows a number.
 */
using UnityEngine;

public class FightDamageAnger : FightDamage
{
    public override void InvokeNow(FighterData fighter)
    {
        fighter.AddMp(value);
    }

    protected override bool GetNeedShow()
    {
        return false;
    }
}
