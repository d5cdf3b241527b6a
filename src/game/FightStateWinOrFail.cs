/*
 * Announces the result by broadcasting IsWin. When pending work ends, it stops the FSM first and
 * then calls GameOver with the same IsWin value, true for a win and false otherwise.
 */
using game.tab;
using XLua;

namespace game
{
	/// <summary>
	/// 胜利或失败
	/// </summary>
	[Hotfix]
	public class FightStateWinOrFail : FightStateBase
	{
        public override void OnEnter(FightFsm fsm)
		{
			base.OnEnter (fsm);
            FightMessageManager.Broadcast("OnFightWinOrFail", FightScene.instance.fightData.IsWin());
        }
        
        protected override void OnAllPendingNone()
		{
			base.OnAllPendingNone ();
			fsm.StopFsm ();
			
			if (FightScene.instance.fightData.IsWin())
			{
				//弹胜利
				FightScene.instance.GameOver (true);
			} else
			{
				//弹失败
				FightScene.instance.GameOver (false);
			}
		}
	}
}
