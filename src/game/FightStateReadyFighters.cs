/*
 * Runs the entry stage. It broadcasts OnReadyFighters, plays the Begining clip on each fighter and
 * waits 0.1 seconds. Afterwards every scene fighter is marked ready and runs CheckBaoQi on its
 * buff component, and the next dequeued role-act struct starts FightStatePlayNextRoleAct.
 */
using game.proto;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace game
{
	/// <summary>
	/// 站位进场阶段
	/// </summary>
	[Hotfix]
	public class FightStateReadyFighters : FightStateBase
	{
        public override void OnEnter(FightFsm fsm)
		{
			base.OnEnter (fsm);
			FightMessageManager.Broadcast ("OnReadyFighters");
			
			pendingGroup.AddPending (0.1f);
			
			FightData fightData = FightScene.instance.fightData;
			foreach (FighterData it in fightData.GetAllFighters())
            {
                // Source and target are both the fighter's own camp and position, so the clip
                // plays on that fighter. Its time is not added as pending.
                EffectAnimTargetArg targetArg = new EffectAnimTargetArg(it.data.camp, it.GetPositionIndex(), it.data.camp, it.GetPositionIndex());
                EffectAnimPlayer.Play("Begining", targetArg);
			}
		}

        protected override void OnAllPendingNone()
		{
			base.OnAllPendingNone ();
			foreach (var each in FightScene.instance.fighters.GetAllFighters())
			{
				each.SetReady (true);
                each.buffComp.CheckBaoQi();    
			}
			FightStatePlayNextRoleAct state = new FightStatePlayNextRoleAct(FightScene.instance.fightData.DequeueNextRoleActStruct());
			fsm.SetCurState (state);
		}
	}
}
