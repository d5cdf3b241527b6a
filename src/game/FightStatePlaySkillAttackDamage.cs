/*
 * Plays the damage numbers of the current skill result. For each effect target that has harm
 * entries, it broadcasts an MP update, sets the fighter's server HP and plays one harm animation
 * per entry, adding each animation's time as pending. When the base class reports no pending work,
 * it broadcasts a dead-fighter check and moves to FightStatePlayBuffAttackEffect.
 */
using XLua;

using game.proto;
using game.tab;

namespace game
{
	[Hotfix]
	public class FightStatePlaySkillAttackDamage : FightStateBase 
	{
		public override void OnEnter(FightFsm fsm)
		{
			base.OnEnter (fsm);
			PlayTrriggerEffect ();
		}

	    protected virtual void PlayTrriggerEffect()
		{
			SkillResultStruct result = fsm.GetCurSkillResult ();
			XqSkillBean xqSkill = TableManager.GetXqSkillData (result.skillId);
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
				
					// Targets whose harm list is null or empty are skipped entirely, so they get
					// no MP broadcast either.
					if (target.harmList != null && target.harmList.Count > 0)
						PlayDamage (result, effect, target);
				}
			}
			
		}
			
		protected virtual void PlayDamage(SkillResultStruct result, SkillEffectStruct effect, EffectTargetStruct target)
		{			
			FightMessageManager.Broadcast ("OnUpdateFighterMp", target.id);
			foreach (var it in target.harmList)
			{
				// Every harm entry sets the same lastHp value, so the fighter's final HP does not
				// depend on how many entries there are.
				FightScene.instance.fightData.GetFighter (target.id).SetServerHp (target.lastHp);
				FightHarmPlayer harmPlayer = FightHarmPlayer.Create (it, effect.effectId);
				// Both conditions must hold: effect 5 with harm -30 calls SetFrom, while effect 2,
				// or any harm of 0 or more, does not.
				if (effect.effectId > 2 && it.harm < 0)   //法宝伤害
				{
					harmPlayer.SetFrom (result.actId);
				}
				FightAnimPlayResult playRet = harmPlayer.Play ();
				fsm.pending.AddPending (playRet.useTime);
			}
		}

		protected override void OnAllPendingNone()
		{
			base.OnAllPendingNone ();
			FightMessageManager.Broadcast ("CheckFigterDead");
			FightStatePlayBuffAttackEffect state = new FightStatePlayBuffAttackEffect ();
			this.fsm.SetCurState (state);
		}
	}
}
