/*
 * Lets a tutorial wait on a fight. Init subscribes to the "OnEnter" message for a named state and
 * to a fight-end message that removes both listeners. OnEnterState runs the callback from
 * SetOnEnterProgress only in the stored round. Pause adds a named pending entry to the fight state
 * machine, and Continue later finds that entry by name and kills it.
 */
using game;
using XLua;
using UnityEngine;
using DG.Tweening;

namespace game{
	[Hotfix]
	public class GuideFightProgress : IGuideFightProgress {
		int round;
		string state;
		public void Continue ()
		{
			if (FightScene.instance == null)
				return;
			PendingBase pen = FightScene.instance.fsm.pending.GetPending ("GuideFightProgress");
			if (pen != null)
				pen.SetDead ();
		}

		public void Init (int round, string progress)
		{
			this.round = round;
			this.state = progress;
			MessageManager.AddListener ("OnEnter" + state, OnEnterState);
			MessageManager.AddListener ("战斗结束", Dispose);
		}

		System.Action onEnter;
		PendingBase pausePending = null;
		void OnEnterState() {
			if (FightScene.instance.fsm.Round == round && onEnter != null)
				onEnter();
		}
		public void Dispose ()
		{
			MessageManager.RemoveListener ("OnEnter" + state, OnEnterState);
			MessageManager.RemoveListener ("战斗结束", Dispose);
		}

		public void SetOnEnterProgress (System.Action act)
		{
			onEnter = act;
		}

		public void Pause ()
		{
			pausePending = FightScene.instance.fsm.pending.AddPending (-1);
			pausePending.SetName ("GuideFightProgress");
		}
	}
}
