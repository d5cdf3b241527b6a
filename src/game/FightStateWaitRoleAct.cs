/*
 * Polls the fight data's role-act queue on every update. A null dequeue leaves the state waiting,
 * while the first act found is stored on the FSM and starts FightStatePlayRoleAct.
 */
using game.proto;
using UnityEngine;
using XLua;

namespace game
{
	/// <summary>
	/// 等待角色出手
	/// </summary>
	[Hotfix]
	public class FightStateWaitRoleAct : FightStateBase 
	{
        public override void OnEnter(FightFsm fsm)
		{
			base.OnEnter (fsm);
		}

        public override void OnUpdate (float time)
		{
			CheckNextAct ();
		}

		private void CheckNextAct()
		{
			RoleActStruct roleAct = fsm.fightScene.fightData.DequeueRoleActStruct();
			if (roleAct == null)
			{
				return;
			}
            fsm.SetCurRoleAct(roleAct);
			{
				FightStatePlayRoleAct state = new FightStatePlayRoleAct ();
				fsm.SetCurState (state);
			}
		}
	}
}
