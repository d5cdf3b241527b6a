/*
 * Sets a buff's remaining count on the fighter from otherList and never shows a number.
 */
using UnityEngine;

public class FightDamageBuffBout : FightDamage
{
    public override void InvokeNow(FighterData fighter)
    {
        if (otherList == null)
            return;
        if (otherList.Count < 2)
            return;

        // otherList[0] is the buff id and otherList[1] the remaining count; a list shorter than
        // two is ignored.
        fighter.buffComp.SetBuffRemain(otherList[0], otherList[1]);
    }

    protected override bool GetNeedShow()
    {
        return false;
    }
}
