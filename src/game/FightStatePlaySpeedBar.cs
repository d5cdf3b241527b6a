/*
 * Shows the speed bar change before the next actor moves. It marks the next ready fighter, sets
 * new speeds on the other listed fighters and broadcasts OnPlaySpeedBar. It then waits a fixed 0.5
 * seconds before passing the same NextRoleActStruct to FightStatePlaySpeedBarFinish.
 */
using game.proto;

using UnityEngine;
using XLua;
using game.tab;

namespace game
{
	[Hotfix]
	public class FightStatePlaySpeedBar : FightStateBase 
	{
        NextRoleActStruct nextRoleAct;
		public FightStatePlaySpeedBar(NextRoleActStruct nextRoleAct)
		{
			this.nextRoleAct = nextRoleAct;
		}

		public override void OnEnter(FightFsm fsm)
		{
			base.OnEnter (fsm);

            fsm.pending.AddPending(0.5f);

			fsm.SetNextReadyFightId(nextRoleAct.id);
			//攻速条变化
			for (int index = 0; index < nextRoleAct.otherList.Count; index++)
			{
				// Each fighter in otherList takes the speed at the same index in speedList, so
				// speedList needs at least as many entries.
				fsm.fightScene.fightData.GetFighter(nextRoleAct.otherList[index]).SetSpeed(nextRoleAct.speedList[index], 0);
			}
			FightMessageManager.Broadcast("OnPlaySpeedBar");
		}

		protected override void OnAllPendingNone()
		{
			base.OnAllPendingNone ();
			FightStatePlaySpeedBarFinish state = new FightStatePlaySpeedBarFinish(nextRoleAct);
			fsm.SetCurState(state);
		}
	}	
}
