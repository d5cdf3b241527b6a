using UnityEngine;

/// <summary>
/// Changes nothing on the fighter. It shows fixed text, and only for the entry whose index is 0.
/// </summary>
public class FightDamageBuffResist : FightDamage
{
    public override void InvokeNow(FighterData fighter)
    {

    }

    protected override bool GetNeedShow()
    {
        return index == 0;
    }

    public override string GetDamageStr()
    {
        return "抵抗";
    }
}
