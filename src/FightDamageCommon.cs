using UnityEngine;
using game.proto;

/// <summary>
/// Fallback for unlisted damage types: changes nothing and shows the status table's tip text for
/// its type.
/// </summary>
public class FightDamageCommon : FightDamage
{
    public override void InvokeNow(FighterData fighter)
    {
    }

    public override string GetDamageStr()
    {
        return BuffStatusConst.GetState(type).wordTip;
    }
}
