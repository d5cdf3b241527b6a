/*
 * Builds the round's attack list and queues it on the fsm. Camp 0 hits each camp-1 fighter once,
 * and on each pass the camp-1 fighters not yet hit strike back. The state adds no pending, so it
 * moves to PlayRoleAct on its first update.
 */
using System.Collections.Generic;
using UnityEngine;

public class FakeFightStateReadyData : FakeFightStateBase
{
    public override void OnEnter(FakeFightFsm fsm)
    {
        base.OnEnter(fsm);
        List<FakeFighter> attackers = new List<FakeFighter>();
        foreach (var kv in FakeFight.instance.fakeFighters[0])
        {
            attackers.Add(kv.Value);
        }
        List<FakeFighter> beAttackers = new List<FakeFighter>();
        foreach (var kv in FakeFight.instance.fakeFighters[1])
        {
            beAttackers.Add(kv.Value);
        }


        //计算出本次战斗回合的战斗数据(默认为我方攻击敌方)
        int i = 0;
        // Example with attackers A0, A1 and targets B0 to B4. First pass: A0 hits B0, A1 hits B1,
        // then B2, B3 and B4 hit A0, A1 and A0. Second pass: A0 hits B2, A1 hits B3, then B4 hits
        // A0. Third pass: A0 hits B4 and i reaches 5. The for loop never changes i.
        while (i < beAttackers.Count)
        {
            foreach (var a in attackers)
            {
                AddOne(0, a.index, 1, beAttackers[i].index);

                i++;
                if (i >= beAttackers.Count)
                    break;
            }
            for (int j = i; j < beAttackers.Count; j++)
            {
                AddOne(1, beAttackers[j].index, 0, attackers[j % attackers.Count].index);
            }
        }


    }

    void AddOne(int attackerCamp, int attackerid, int beAttackCampId, int beAttackerIndex)
    {
        // The upper bound is exclusive, so index is 0 or 1, and the same index picks matching
        // attack and hit animations.
        int index = Random.Range(0, 2);
        var arg = new FakeFightPlayArg();
        arg.targetArg = new EffectAnimTargetArg(attackerCamp, attackerid, beAttackCampId, beAttackerIndex);
        arg.useAnim = "FakeAttack" + index;
        arg.bulletId = null;
        arg.effectId = "FakeBeAttack" + index;


        int damage = -1;
        if (beAttackCampId == 1)
            damage = Random.Range(-100, -1000);
        // The id packs six slots per camp, so camp 1 index 2 gives 8. Camp 0 targets keep damage
        // -1.
        arg.damage = FightDamage.Create(beAttackCampId * 6 + beAttackerIndex, damage, DamageTypes.Harm_HP_Type, 0);

        fsm.AddData(arg);
    }


    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        var state = new FakeFightStatePlayRoleAct();
        fsm.SetCurState(state);
    }
}
