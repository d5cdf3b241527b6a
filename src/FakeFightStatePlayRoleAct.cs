/*
 * Plays one queued attack per state instance. OnEnter takes the next arg from the fsm, or moves to
 * FightFinish when the queue is empty. A coroutine then plays the attack, bullet and hit effects
 * in turn, waits for each to complete, and moves to PlayRoleActFinish.
 */
using System.Collections;
using UnityEngine;

public class FakeFightStatePlayRoleAct : FakeFightStateBase
{

    public override void OnEnter(FakeFightFsm fsm)
    {
        base.OnEnter(fsm);
        var arg = fsm.DeqArg();
        if (arg == null)
        {
            var state = new FakeFightStateFightFinish();
            fsm.SetCurState(state);
            return;
        }
        // States are not MonoBehaviours, so the coroutine has to run on the fsm component.
        fsm.StartCoroutine(PlayNow(arg));
    }

    IEnumerator PlayNow(FakeFightPlayArg arg)
    {

        if (arg.useAnim != null)
        {
            var root = EffectAnimPlayer.Play(arg.useAnim, arg.targetArg);
            yield return new WaitForSeconds(root.GetCompleteTime());
        }
        if (arg.bulletId != null)
        {
            var root = EffectAnimPlayer.Play(arg.bulletId, arg.targetArg);
            yield return new WaitForSeconds(root.GetCompleteTime());
        }
        if (arg.effectId != null)
        {
            var root = EffectAnimPlayer.Play(arg.effectId, arg.targetArg);
            // The HUD shows the damage as soon as the hit effect starts, before the wait.
            FakeFight.instance.hud.OnDamage(arg.damage);
            yield return new WaitForSeconds(root.GetCompleteTime());
        }

        // A camp-1 target is set dead after its single hit. ReadyData targets each camp-1 fighter
        // exactly once, so every one of them ends up set dead.
        if (arg.targetArg.beAttackCampId == 1)
        {
            FakeFight.instance.fakeFighters[arg.targetArg.beAttackCampId][arg.targetArg.beAttackInCampIndex].SetDead();
            yield return new WaitForSeconds(0.3f);
        }


        Next();

    }

    void Next()
    {
        var state = new FakeFightStatePlayRoleActFinish();
        fsm.SetCurState(state);

    }

}

/// <summary>
/// Data for one queued attack; a null anim, bullet or effect id skips that step.
/// </summary>
public class FakeFightPlayArg
{
    public EffectAnimTargetArg targetArg;
    public string useAnim;
    public string bulletId;

    public string effectId;
    public FightDamage damage;
}
