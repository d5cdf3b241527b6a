/*
 * These damage subclasses decide how a fight entry changes a FighterData and how its number is
 * labelled. Most of them route through InvokeHpNow, while revive, shield and speed act
 * differently.
 */
using UnityEngine;

public class FightDamageHarmHp : FightDamage
{
	public override bool HasBet()
	{
		return true;
	}

	public override string GetDamageStr()
	{
		// Zero or negative values keep the base text; positive values get a plus sign and the type
		// key Damage11.
		if (this.value <= 0)
		{
			return base.GetDamageStr();
		}
		return "+" + base.GetDamageStr();
	}

	public override string GetDamageTypeStr()
	{
		if (this.value <= 0)
		{
			return base.GetDamageTypeStr();
		}
		return "Damage11";
	}

	public override void InvokeNow(FighterData fighter)
	{
		base.InvokeHpNow(fighter);
	}
}

public class FightDamageHarmTransfer : FightDamage
{
	public override bool HasBet()
	{
		return true;
	}

	public override string GetDamageStr()
	{
		return "分摊" + base.GetDamageStr();
	}

	public override void InvokeNow(FighterData fighter)
	{
		base.InvokeHpNow(fighter);
	}
}

public class FightDamageRevive : FightDamage
{
	public override void InvokeNow(FighterData fighter)
	{
		fighter.Reborn(this.value);
	}

	public override string GetDamageStr()
	{
		return "+" + base.GetDamageStr();
	}
}

public class FightDamageShield : FightDamage
{
	/// <summary>
	/// Applies nothing to the fighter; the entry exists only for its displayed text.
	/// </summary>
	public override void InvokeNow(FighterData fighter)
	{
	}

	protected override bool GetNeedShow()
	{
		// Only the entry with index 0 is shown.
		return this.index == 0;
	}

	public override string GetDamageStr()
	{
		return "吸收";
	}
}

public class FightDamageSpeed : FightDamage
{
	public override void InvokeNow(FighterData fighter)
	{
		// The value is a percentage, so 150 becomes a factor of 1.5.
		fighter.SetSpeed((float)this.value * 0.01f, 1);
	}

	protected override bool GetNeedShow()
	{
		return false;
	}
}

public class FightDamageStorm : FightDamage
{
	public override void InvokeNow(FighterData fighter)
	{
		base.InvokeHpNow(fighter);
	}
}

public class FigthDamageCritical : FightDamage
{
	public override void InvokeNow(FighterData fighter)
	{
		base.InvokeHpNow(fighter);
	}
}
