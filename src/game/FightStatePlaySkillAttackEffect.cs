/*
 * Plays the hit stage of the current skill. It first adds the result's MP to the acting fighter.
 * Then, for each target with harm entries, it plays the effect's hit clips, applies server MP and
 * HP, plays the harm numbers and removes the listed buffs. Every animation's time is added to the
 * FSM's pending time, and when none is left the state moves to FightStatePlayBuffAttackEffect.
 */
using XLua;

using game.proto;
using game.tab;

namespace game
{
	[Hotfix]
	public class FightStatePlaySkillAttackEffect : FightStateBase 
	{
		public override void OnEnter(FightFsm fsm)
		{
			base.OnEnter (fsm);
			PlayAttackEffect ();
		}

	    protected virtual void PlayAttackEffect()
		{
			SkillResultStruct result = fsm.GetCurSkillResult ();
			XqSkillBean xqSkill = TableManager.GetXqSkillData (result.skillId);

			AddMp ();
			for (int index = 0; index < result.effectList.Count; index++)
			{
				SkillEffectStruct effect = result.effectList[index];

				if (effect.effectTargetList.Count == 0)
				{
					continue;
				}
				for (int idIndex = 0; idIndex < effect.effectTargetList.Count; idIndex++)
				{
					EffectTargetStruct target = effect.effectTargetList[idIndex];
				
					// The hit clip, the damage and the buff cleaning all depend on this check, so
					// a target with no harm entries keeps its buffs even when cleanBuffList has
					// entries.
					if (target.harmList != null && target.harmList.Count > 0)
					{
						PlayASkillEffect (result, effect, target);
						PlayDamage (result, effect, target);
						CleanBuff (result, effect, target);	
					}
				}
			}
			
		}

		private void AddMp()
		{
			SkillResultStruct result = fsm.GetCurSkillResult ();
			FightScene.instance.fightData.GetFighter (result.actId).AddMp (result.mp);
		}

		protected virtual void PlayASkillEffect(SkillResultStruct result, SkillEffectStruct effect, EffectTargetStruct target)
		{
            if (effect.effectTargetList.Count > 0)
            {
                EffectAnimTargetArg targetArg = FightUtil.GetAnimArg(result.actId, target.id);
                 
                string[] clips = new string[] { };

               SkillEffectBean tableData = TableManager.GetSkillEffectData(effect.effectId);
                if (tableData != null && tableData.hit_clip != null && tableData.hit_clip.Count > 0)
                {
                    clips = tableData.hit_clip.ToArray();
                }
                // When the effect row is missing or has no hit_clip entries, this target gets no
                // hit animation and no pending time, but PlayDamage and CleanBuff still run for
                // it.
                if (clips.Length == 0)
                    return;
                
                EffectAnimsRoot anim = EffectAnimPlayer.Play(clips, targetArg);

                if (anim != null)
                {
                    // The label carries the effect id, so a running animation can be matched to
                    // the effect that started it.
                    anim.SetInfo("EffectId=" + effect.effectId);
                    fsm.pending.AddPending(anim.GetCompleteTime());
                }
            }
		}

		protected virtual void PlayDamage(SkillResultStruct result, SkillEffectStruct effect, EffectTargetStruct target) 
		{
			FighterData fighterData = FightScene.instance.fightData.GetFighter(target.id);
			// MP is set once per target, while HP is set to the same lastHp once for each harm
			// entry.
			fighterData.SetServerMp (target.lastMp);
			foreach (var it in target.harmList)
			{
				fighterData.SetServerHp (target.lastHp);
				FightHarmPlayer harmData = FightHarmPlayer.Create (it, effect.effectId);
				// Only effect ids above 10 record the actor as the source: effect 11 calls
				// SetFrom, effect 10 does not.
				if (effect.effectId > 10)
				{
					harmData.SetFrom (result.actId);
				}
				FightAnimPlayResult playResult = harmData.Play ();
				// Each harm entry adds its own play time, so a target with three entries adds
				// three pending durations.
				fsm.pending.AddPending (playResult.useTime);
			}
		}

		protected virtual void CleanBuff(SkillResultStruct result, SkillEffectStruct effect, EffectTargetStruct target)
		{
			FightScene.instance.fightData.GetFighter (target.id).buffComp.RemoveBuffs (target.cleanBuffList);
		}

		protected override void OnAllPendingNone()
		{
			base.OnAllPendingNone ();
			FightStatePlayBuffAttackEffect state = new FightStatePlayBuffAttackEffect ();
			this.fsm.SetCurState (state);
		}
	}
}
