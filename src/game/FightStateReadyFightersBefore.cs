/*
 * Plays the BossComming clip before fighters enter, but only when the scene's level row exists and
 * has type 2. In every other case it adds no pending time. The state then moves to
 * FightStateReadyFighters.
 */
using UnityEngine;
using XLua;
using UnityEngine.UI;

using game.proto;
using game.tab;

namespace game
{
	[Hotfix]
	public class FightStateReadyFightersBefore : FightStateBase
	{
        public override void OnEnter(FightFsm fsm)
		{
			base.OnEnter (fsm);

			LevelsFFHBean ffh = TableManager.GetLevelsFFHData (FightScene.instance.fightData.handler.arg.sceneId);
			if (ffh == null)
				return;
			
			if (ffh.type != 2)
				return;
            
			EffectAnimsRoot anim = EffectAnimPlayer.Play("BossComming", new EffectAnimTargetArg(0,0));
			if (anim == null)
				return;
            
			fsm.pending.AddPending(anim.GetCompleteTime());
		}

        protected override void OnAllPendingNone()
		{
			base.OnAllPendingNone ();
			FightStateReadyFighters state = new FightStateReadyFighters();
			fsm.SetCurState (state);
		}
	}
}
