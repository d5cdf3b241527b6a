/*
 * Holds one fight's fighters and its list of actions, both built from a server FightStruct, and
 * hands the actions out one at a time. SetFightResult stores attacker and defender roles by role
 * id, queues the first next-actor, and adds each action to a full history list and to a playback
 * queue. S_FightRoleAct adds later actions the same way. Callers take actions from the two queues,
 * which return null when empty, and the end-of-fight checks combine the win code with whether the
 * action queue has drained.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using game.proto;
using UnityEngine;

public class FightData
{
	/// <summary>
	/// 战斗结果
	/// =1则自己胜利，=2则自己失败
	/// </summary>
	public int win {get; private set;}
	public FightResultHandler handler {get; protected set;}
	public FightStruct result {get; protected set;}
	/// <summary>
	/// Keyed by role id; a second role with the same id updates the existing entry instead of
	/// adding another.
	/// </summary>
	protected Dictionary<int, FighterData> fighters;
	/// <summary>
	/// Gets every action that actionQ gets, but dequeuing never removes from it, so it keeps the
	/// whole fight's history.
	/// </summary>
	private List<RoleActStruct> totalActions;
	protected Queue<RoleActStruct> actionQ;
	protected Queue<NextRoleActStruct> nextActionQ;

	public FightData()
	{
		this.fighters = new Dictionary<int, FighterData>();
		this.totalActions = new List<RoleActStruct>();
		this.actionQ = new Queue<RoleActStruct>();
		this.nextActionQ = new Queue<NextRoleActStruct>();
	}

	public virtual FighterData GetFighter(int id)
	{
		if (this.fighters.ContainsKey(id))
		{
			return this.fighters[id];
		}

		return null;
	}

	public virtual IEnumerable<FighterData> GetAllFighters()
	{
		return this.fighters.Values;
	}

	public virtual IEnumerable<int> GetAllFighterIds()
	{
		return this.fighters.Keys;
	}

	public virtual void SetFighter(game.proto.FightRoleStruct data)
	{
		int roleId = data.id;
		// On a duplicate id the error is only logged; the existing fighter takes the new data, so
		// the later role overwrites the earlier one.
		if (this.fighters.ContainsKey(roleId))
		{
			Debug.LogError("已经存在战斗者数据:" + roleId);
			this.fighters[roleId].SetData(data);
			return;
		}

		FighterData fighter = new FighterData();
		fighter.SetData(data);
		this.fighters.Add(roleId, fighter);
	}

	public virtual void RemoveFighter(int uid)
	{
		if (!this.fighters.ContainsKey(uid))
		{
			Debug.LogError("不存在该战斗者id:" + uid);
			return;
		}

		FighterData fighter = this.fighters[uid];
		this.fighters.Remove(uid);
	}

	public virtual void SetFightResult(FightStruct st)
	{
		this.result = st;
		Debug.Log(XJson.ToJson(st));
		// Attackers are added before defenders, so if an id appears in both lists the defender's
		// data wins; win is assigned last, after all actions are queued.
		this.SetFightResultFighters(st.atkList);
		this.SetFightResultFighters(st.dcList);
		this.SetFirstRoleAct(st);
		this.SetRoleActs(st.actList);
		this.win = st.win;
		XDebugger.FightLog(this.win);
	}

	public virtual void SetHandler(FightResultHandler handler)
	{
		this.handler = handler;
	}

	protected virtual void SetFirstRoleAct(FightStruct st)
	{
		this.SetNextRoleActStruct(st.actRole);
	}

	public virtual void S_FightRoleAct(object data)
	{
		// The argument must be a FightRoleActResponse or the cast throws; win is overwritten by
		// every response.
		FightRoleActResponse response = (FightRoleActResponse)data;

		// 设置战斗行为
		this.SetRoleAct(response.roleActStruct);

		// 胜败判断
		this.win = response.win;
	}

	protected virtual void SetFightResultFighters(List<game.proto.FightRoleStruct> roleList)
	{
		foreach (game.proto.FightRoleStruct role in roleList)
		{
			this.SetFighter(role);
		}
	}

	protected virtual void SetRoleActs(List<RoleActStruct> acts)
	{
		for (int i = 0; i < acts.Count; i++)
		{
			this.SetRoleAct(acts[i]);
		}
	}

	protected virtual void SetRoleAct(RoleActStruct act)
	{
		this.totalActions.Add(act);
		this.actionQ.Enqueue(act);
	}

	public RoleActStruct DequeueRoleActStruct()
	{
		if (this.actionQ.Count == 0)
		{
			return null;
		}
		return this.actionQ.Dequeue();
	}

	protected virtual void SetNextRoleActStruct(NextRoleActStruct act)
	{
		this.nextActionQ.Enqueue(act);
	}

	public NextRoleActStruct DequeueNextRoleActStruct()
	{
		if (this.nextActionQ.Count == 0)
		{
			return null;
		}
		return this.nextActionQ.Dequeue();
	}

	public bool IsWin()
	{
		return (this.win == 1);
	}

	public bool IsFail()
	{
		return (this.win == 2);
	}

	public bool IsWinOrFail()
	{
		// The fight counts as decided only after playback catches up, e.g. win=1 with two actions
		// still queued gives false until both are dequeued.
		return (this.win > 0 && this.actionQ.Count == 0);
	}

	public virtual bool IsTimeOut()
	{
		// Looks only at the queue and ignores win, so it is true whenever every queued action has
		// been taken.
		return this.actionQ.Count == 0;
	}

	public int GetCampFightPower(int camp)
	{
		// Camp 0 reads the attacker's power; any other value reads the defender's.
		if (camp == 0)
		{
			return this.result.atkFightPower;
		}
		return this.result.dcFightPower;
	}
}
