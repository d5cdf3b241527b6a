/*
 * Applies the buff outcome of the current skill result. On entry it first handles every target of
 * every effect in the result. For each target it adds the target's buffs to that fighter, plays
 * the target's buff effects and adds their play time to fsm.pending. It then adds the result's own
 * buffList to the acting fighter. Once all pending clears, it broadcasts "CheckFigterDead" and
 * moves to FightStatePlayASkillResultFinish.
 */
using System.Collections.Generic;
using game.proto;

public class FightStatePlayBuffAttackEffect : FightStateBase
{
    protected SkillResultStruct skillResultStruct;

    public override void OnEnter(FightFsm fsm)
    {
        base.OnEnter(fsm);
        PlayTrriggerEffect();
        PlayAttackerBuffList();
    }

    protected virtual void PlayTrriggerEffect()
    {
        SkillResultStruct result = fsm.GetCurSkillResult();
        for(int i = 0; i < result.effectList.Count; i++)
        {
            SkillEffectStruct effect = result.effectList[i];
            if(effect.effectTargetList.Count != 0)
            {
                for(int j = 0; j < effect.effectTargetList.Count; j++)
                {
                    EffectTargetStruct target = effect.effectTargetList[j];
                    PlayABuffEffect(result, effect, target);
                }
            }
        }
    }

    /// <summary>
    /// Each buff gets its index within target.buffList. Each target adds its own useTime to
    /// fsm.pending.
    /// </summary>
    protected virtual void PlayABuffEffect(SkillResultStruct result, SkillEffectStruct effect, EffectTargetStruct target)
    {
        List<BuffStruct> buffList = target.buffList;
        for(int i = 0; i < buffList.Count; i++)
        {
            BuffStruct buff = buffList[i];
            FightScene.instance.fightData.GetFighter(target.id).buffComp.AddBuff(buff, target.id, i, true);
        }
        FightAnimPlayResult fightAnimPlayResult = BuffEffectBase.PlayAll(target.buffEffectList, target.id);
        fsm.pending.AddPending(fightAnimPlayResult.useTime);
    }

    /// <summary>
    /// These buffs go to the fighter with result.actId. No animation is played here and no pending
    /// is added, so they never delay the state.
    /// </summary>
    protected virtual void PlayAttackerBuffList()
    {
        SkillResultStruct result = fsm.GetCurSkillResult();
        FighterData chuanQi = FightScene.instance.fightData.GetFighter(result.actId);
        for(int i = 0; i < result.buffList.Count; i++)
        {
            chuanQi.buffComp.AddBuff(result.buffList[i], result.actId, i, true);
        }
    }

    protected override void OnAllPendingNone()
    {
        base.OnAllPendingNone();
        FightMessageManager.Broadcast("CheckFigterDead");
        FightStatePlayASkillResultFinish fightStatePlayASkillResultFinish = new FightStatePlayASkillResultFinish();
        fsm.SetCurState(fightStatePlayASkillResultFinish);
    }
}
