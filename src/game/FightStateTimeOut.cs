/*
 * Handles a fight timeout: it broadcasts OnFightTimeOut, waits one second, then stops the FSM and
 * ends the game as a loss.
 */
using game.proto;
using UnityEngine;
using XLua;

namespace game
{
	[Hotfix]
    public class FightStateTimeOut:FightStateBase
    {
        public override void OnEnter(FightFsm fsm)
        {
			base.OnEnter (fsm);

            FightMessageManager.Broadcast("OnFightTimeOut");
            fsm.pending.AddPending (1);
        }

        protected override void OnAllPendingNone()
		{
			base.OnAllPendingNone ();
			fsm.StopFsm ();
			FightScene.instance.GameOver (false);
		}
    }
}
