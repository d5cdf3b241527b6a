/*
 * Base for one fight result applied to a fighter and announced for display. Create looks up the
 * damage type in a table of subclasses, falls back to FightDamageCommon for unlisted types, and
 * fills in type, value, target and status through Init. Invoke applies the subclass's change with
 * InvokeNow and then, if GetNeedShow allows, broadcasts "OnDamage" with itself. GetDamageStr
 * formats the value for display, scaled by the scene's damage multiplier.
 */
using System.Collections.Generic;
using UnityEngine;
using game.proto;

public abstract class FightDamage
{
    #region static
    protected static Dictionary<int, System.Type> damageTypes = new Dictionary<int, System.Type>()
    {
        [DamageTypes.Anger_Mp] = typeof(FightDamageAnger),
        [DamageTypes.Buff_Bout_Type] = typeof(FightDamageBuffBout),
        [DamageTypes.Buff_Constraint_Type] = typeof(FightDamageBuffConstraint),
        [DamageTypes.Buff_Immune_Type] = typeof(FightDamageBuffImmune),
        [DamageTypes.Buff_Resist_Type] = typeof(FightDamageBuffResist),
        [DamageTypes.Buff_Shield_Type] = typeof(FightDamageShield),
        [DamageTypes.Critical_Type] = typeof(FigthDamageCritical),
        [DamageTypes.Dodge_Harm_Type] = typeof(FightDamageDodge),
        [DamageTypes.Harm_HP_Type] = typeof(FightDamageHarmHp),
        [DamageTypes.Harm_Transfer_Type] = typeof(FightDamageHarmTransfer),
        [DamageTypes.Revive_Type] = typeof(FightDamageRevive),
        [DamageTypes.Speed_Type] = typeof(FightDamageSpeed),
        [DamageTypes.Storm_Type] = typeof(FightDamageStorm)
    };
    public static FightDamage Create(int targetId , int damage, int damageType, int status)
    {
        FightDamage result = null;
        if (!damageTypes.ContainsKey(damageType))
        {
            result = new FightDamageCommon();
        }
        else
        {
            result = System.Activator.CreateInstance(damageTypes[damageType]) as FightDamage;
        }

        result.Init(targetId, damage, damageType, status);
        return result;
    }
    #endregion

    /// <summary>
    /// Init does not set from, duration, otherList or index; callers set them, and from starts at
    /// -1.
    /// </summary>
    public int from = -1;
    public float duration;
    public int type;
    public List<int> otherList;
    public int value;
    public int targetId;

    public int status;
    public int index;

    protected virtual void Init(int targetId ,int damage, int damageType, int status)
    {
        type = damageType;
        value = damage;
        this.targetId = targetId;
        this.status = status;
    }

    public virtual bool HasBet()
    {
        return true;
    }

    public virtual string GetDamageStr()
    {
        // When there is no multiplier or it is exactly 1, the raw value is formatted with group
        // separators and no decimals. Otherwise the value is scaled first: value 1200 with
        // multiplier 1.5 gives 1800, shown as "1,800" in a culture that uses commas.
        if (!HasBet() || FightSceneArg.instance.damageBet == 1f)
        {
            return value.ToString("n0");
        }

        float nV = value * FightSceneArg.instance.damageBet;
        return nV.ToString("n0");
    }
    
    protected virtual void Show()
    {
        if (!GetNeedShow())
            return;

        FightMessageManager.Broadcast("OnDamage", this);
    }

    protected virtual bool GetNeedShow()
    {
        return true;
    }

    public virtual void Invoke(FighterData fighter)
    {
        // InvokeNow runs before Show, so listeners of "OnDamage" see the fighter after the change.
        InvokeNow(fighter);
        Show();
    }

    public abstract void InvokeNow(FighterData fighter);

    protected virtual void InvokeHpNow(FighterData fighter)
    {
        // The value is added to current hp, so a negative value lowers hp.
        fighter.SetCurHp(fighter.GetCurHp() + value);
    }

    public virtual string GetDamageTypeStr()
    {
        // For example, type 5 gives "Damage5".
        return "Damage" + type.ToString();
    }
}
