/*
 * Runs a fight as a state machine. Once the scene reports that every component has finished
 * initialising, it enters the fight-start state. Each Update first advances `pending` with the
 * frame time and then ticks the current state. States call SetCurRoleAct to queue an actor's skill
 * results, then pull them one at a time with DeqSkillResult and read the last one pulled through
 * GetCurSkillResult. String-keyed object and int dictionaries act as a scratch store shared across
 * states for the machine's lifetime.
 */
using DG.Tweening;
using game;
using game.proto;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗状态机，主要用于控制回合
/// </summary>
public class FightFsm : MonoBehaviour, IFightSceneComp
{
    public static bool useSkillResultTarget = true;

    public int Round { get; protected set; }

    public FightStateBase CurState { get; protected set; }

    /// <summary>
    /// Holds the skill results of the current act that have not yet been pulled. SetCurRoleAct
    /// replaces it wholesale.
    /// </summary>
    protected Queue<SkillResultStruct> skillResults = new Queue<SkillResultStruct>();
    protected SkillResultStruct CurSkillResult;

    public PendingGroup pending { get; protected set; } = new PendingGroup();

    public FightScene fightScene;

    public RoleActStruct CurRoleAct { get; protected set; }

    #region CurReadyFighter

    // 当前行动目标
    public int CurReadyFighterId { get; protected set; } = -1;

    // 接下来将要行动目标
    public int NextReadyFighterId { get; protected set; } = -1;

    #endregion

    #region Var

    protected Dictionary<string, object> objects = new Dictionary<string, object>();
    protected Dictionary<string, int> intValues = new Dictionary<string, int>();

    #endregion

    public bool isInit { get; protected set; } = false;

    #region UnityFunc

    protected virtual void Update()
    {
        pending.UpdatePending(Time.deltaTime);

        // CurState is null before StartNow and after StopFsm, so in those frames only `pending`
        // advances.
        if (CurState != null)
        {
            CurState.OnUpdate(Time.deltaTime);
        }
    }

    #endregion

    #region Logic

    // 开始
    public virtual void StartNow()
    {
        var state = new FightStateFightStart();
        SetCurState(state);
    }

    // 设置状态
    public virtual void SetCurState(FightStateBase state)
    {
        // The old state exits before CurState changes, and the new state gets this machine in
        // OnEnter. Passing a null state throws at the OnEnter call.
        if (CurState != null)
            CurState.OnExit();
        CurState = state;
        CurState.OnEnter(this);
    }

    // 设置状态机中当前行动者以及行动数据
    public virtual void SetCurRoleAct(RoleActStruct act)
    {
        CurRoleAct = act;

        // 使用队列处理技能结果
        skillResults = new Queue<SkillResultStruct>();
        for (int i = 0; i < CurRoleAct.skillList.Count; i++)
        {
            skillResults.Enqueue(CurRoleAct.skillList[i]);
        }

        // Reset so GetCurSkillResult returns null until the first DeqSkillResult of this act.
        this.CurSkillResult = null;
    }

    // 设置下一个准备行动的目标，用于预获取数据
    public virtual void SetNextReadyFightId(int id)
    {
        NextReadyFighterId = id;
    }

    // 获得当前技能结果
    public virtual SkillResultStruct GetCurSkillResult()
    {
        return CurSkillResult;
    }

    // 返回下一个技能结果
    public virtual SkillResultStruct DeqSkillResult()
    {
        // On an empty queue it returns null and leaves CurSkillResult at the last result pulled.
        if (skillResults.Count == 0)
        {
            return null;
        }
        CurSkillResult = skillResults.Dequeue();
        return CurSkillResult;
    }

    // 更改当前准备行动目标
    public virtual void SetCurReadyFighterId(int id)
    {
        CurReadyFighterId = id;
        // Listeners get the new id. NextReadyFighterId is left as it was.
        FightMessageManager.Broadcast("OnChangeCurReadyAttackerId", id);
    }

    /// <summary>
    /// 标记当前回合数
    /// </summary>
    public virtual void AddRound()
    {
        Round++;
    }

    #endregion

    #region Var

    public virtual void SetObject(string key, object value)
    {
        objects[key] = value;
    }

    public virtual object GetObject(string key, object def = null)
    {
        // A missing key returns `def`. A key stored with null returns null, not `def`.
        if (objects.ContainsKey(key))
            return objects[key];
        return def;
    }

    public virtual void SetInt(string key, int value)
    {
        intValues[key] = value;
    }

    public virtual int GetInt(string key, int def = 0)
    {
        if (intValues.ContainsKey(key))
        {
            return intValues[key];
        }
        return def;
    }


    #endregion

    #region Interface Func
    // 初始化
    public void InitFightSceneComp(FightScene scene)
    {
        fightScene = scene;
        isInit = true;
    }

    // 场景组件项目初始化完成通知
    public void OnFightSceneAllCompsInitFinish()
    {
        // Starting waits for this notice because InitFightSceneComp only records the scene.
        StartNow();
    }

    // 释放
    public void DisposeFightSceneComp()
    {
    }
    #endregion

    public virtual void StopFsm()
    {
        // Exits without entering another state. Round and the scratch dictionaries are kept, so
        // StartNow can begin again with them intact.
        if (CurState != null)
            CurState.OnExit();
        CurState = null;
    }
}
