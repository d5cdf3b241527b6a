/*
 * Describes an attack by the attacker's and target's positions, each as a camp id and an index
 * within the camp. The four-argument constructor takes these directly. The other routes start from
 * flat fighter indices, which InitNow splits using the provider's EachCampFighterCount. When Unity
 * serialization creates the object, the flat indices come from the serialized fields, and Init
 * converts them lazily on first use. Callers must call Init before reading the properties, and
 * EffectAnimManager must hold a provider by then.
 */
using UnityEngine;

[System.Serializable]
public class EffectAnimTargetArg {
    private int _attackerCampId;
    [SerializeField]
    private int attackerIndex = 7;
    private int _attackerInCampIndex;
    private int _beAttackCampId;
    [SerializeField]
    private int beAttackIndex = 4;
    private int _beAttackInCampIndex;
    private bool isInit = false;

    public int attackerCampId
    {
        get
        {
            return _attackerCampId;
        }

        private set
        {
            _attackerCampId = value;
        }
    }

    public int attackerInCampIndex
    {
        get
        {
            return _attackerInCampIndex;
        }

        private set
        {
            _attackerInCampIndex = value;
        }
    }

    public int beAttackCampId
    {
        get
        {
            return _beAttackCampId;
        }

        private set
        {
            _beAttackCampId = value;
        }
    }

    public int beAttackInCampIndex
    {
        get
        {
            return _beAttackInCampIndex;
        }

        private set
        {
            _beAttackInCampIndex = value;
        }
    }

    /// <summary>
    /// 进行惰性加载，只在使用时加载
    /// </summary>
    public virtual void Init()
    {
        if (isInit)
        {
            return;
        }
        InitNow(attackerIndex, beAttackIndex);
    }

    public EffectAnimTargetArg(int attackerIndex, int beAttackerIndex)
    {
        // Converts at once, so a provider must already be set when this constructor runs.
        InitNow(attackerIndex, beAttackerIndex);
    }

    private void InitNow(int attackerIndex, int beAttackerIndex)
    {
        // If EachCampFighterCount returns 6, index 7 gives camp 1, slot 1, and index 4 gives camp
        // 0, slot 4. A count of zero throws DivideByZeroException.
        attackerCampId = attackerIndex / EffectAnimManager.AnimProvider.EachCampFighterCount();
        attackerInCampIndex = attackerIndex % EffectAnimManager.AnimProvider.EachCampFighterCount();
        beAttackCampId = beAttackerIndex / EffectAnimManager.AnimProvider.EachCampFighterCount();
        beAttackInCampIndex = beAttackerIndex % EffectAnimManager.AnimProvider.EachCampFighterCount();
        isInit = true;
    }

    public EffectAnimTargetArg(int attackerCampId, int attackInCampIndex, int beAttackCampId, int beAttackInCampIndex)
    {
        this.attackerCampId = attackerCampId;
        this.attackerInCampIndex = attackInCampIndex;
        this.beAttackCampId = beAttackCampId;
        this.beAttackInCampIndex = beAttackInCampIndex;
        isInit = true;
    }
}
