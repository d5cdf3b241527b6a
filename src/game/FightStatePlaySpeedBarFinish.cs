/*
 * Makes the next actor from the NextRoleActStruct the current ready fighter and adds no pending
 * time. Afterwards it broadcasts a dead-fighter check and moves to
 * FightStatePlayNextRoleActBeforeTrigger with the same struct.
 */
using game.proto;
using UnityEngine;
using XLua;

namespace game
{
	[Hotfix]
	public class FightStatePlaySpeedBarFinish : FightStateBase 
	{
        protected NextRoleActStruct nextRoleAct;
		public FightStatePlaySpeedBarFinish(NextRoleActStruct nextRoleAct)
		{
			this.nextRoleAct = nextRoleAct;
		}

		public override void OnEnter(FightFsm fsm)
		{
			base.OnEnter (fsm);
			fsm.SetCurReadyFighterId(nextRoleAct.id);

        }

        /// <summary>
        /// The base handler is not called here, and CheckAutoRun is virtual so a subclass can
        /// change the transition.
        /// </summary>
        protected override void OnAllPendingNone()
		{
			CheckAutoRun ();
		}

		protected virtual void CheckAutoRun()
		{
			FightMessageManager.Broadcast ("CheckFigterDead");
			FightStatePlayNextRoleActBeforeTrigger state = new FightStatePlayNextRoleActBeforeTrigger (nextRoleAct);
			fsm.SetCurState (state);
		}
	}
	
}
