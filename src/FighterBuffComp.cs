/*
 * Shows a fighter's buffs on screen: one icon per buff under a gain or loss root, one looping
 * effect per buff uid, and extra named effects such as "baoqi". Init must run first so the two
 * roots exist before any icon is created; OnSetData then re-checks the extra effects. OnBuffAdded
 * and OnBuffRemoved keep icons and looping effects in step with single changes, while
 * RefreshAllBuffs rebuilds both from the fighter's buff data. Every effect goes through
 * PlayEffect, which also adds the effect's completion time to the fight scene's pending waits.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using XLua;

/// <summary>
/// 战斗buff显示组件
/// </summary>
[Hotfix]
public class FighterBuffComp : FighterComp
{
    /// <summary>
    /// buff标签对象根目录
    /// </summary>
    Transform buffItemRoot;
    /// <summary>
    /// buff标签容器根目录
    ///0：增益；1：减益
    /// </summary>
    Transform[] buffRoots = new Transform[2];
    /// <summary>
    /// One icon per buff uid; ShowItem reuses an existing entry instead of creating a second icon.
    /// </summary>
    Dictionary<int, FighterBuffItem> buffItems = new Dictionary<int, FighterBuffItem>();
    /// <summary>
    /// Looping keep effects keyed by buff uid; only effects that PlayEffect actually returned are
    /// stored here.
    /// </summary>
    Dictionary<int, EffectAnimsRoot> buffEffects = new Dictionary<int, EffectAnimsRoot>();
    /// <summary>
    /// Extra effects keyed by the first clip name; a value can be null because AddOther stores
    /// whatever PlayEffect returns.
    /// </summary>
    Dictionary<string, EffectAnimsRoot> otherEffects = new Dictionary<string, EffectAnimsRoot>();

    /// <summary>
    /// 初始化，目前主要是绑定对象信息
    /// </summary>
    /// <param name="fighter"></param>
    public override void Init(Fighter fighter)
    {
        base.Init(fighter);
        buffItemRoot = transform;

        // The child names match the index chosen in ShowItem: "0" for gain buffs (type 0), "1" for
        // every other type.
        buffRoots[0] = buffItemRoot.Find("0");
        buffRoots[1] = buffItemRoot.Find("1");
    }

    public override void OnSetData()
    {
        base.OnSetData();

        CheckOthers();
    }

    /// <summary>
    /// buff进入亮灯阶段时，添加buffItem
    /// </summary>
    /// <param name="info"></param>
    public virtual void OnBuffAdded(FightBuffInfo info)
    {
        //添加临时buff时，直接添加buffitem
        ShowItem(info);

        //播放出现动画
        PlayEffect(info.GetConfig().buff_begin_clip);

        //添加循环特效
        if (buffEffects.ContainsKey(info.uid))
        {
            // This uid already has a looping effect, so a second loop is not stacked; the icon and
            // the begin clip above have still been refreshed and played.
            return;
        }
        EffectAnimsRoot keepEffect = PlayEffect(info.GetConfig().buff_keep_clip);
        if (keepEffect != null)
        {
            // A null result (no keep clip configured) is not stored, so a later add of the same
            // uid tries again.
            buffEffects[info.uid] = keepEffect;
        }
    }

    /// <summary>
    /// 清理所有buff图标
    /// </summary>
    public void Clear()
    {
        foreach (var itemItem in buffItems.Values)
        {
            GameObject.Destroy(itemItem.gameObject);
        }
        buffItems.Clear();
    }

    /// <summary>
    /// 清理所有buffEffect
    /// </summary>
    public void ClearBuffEffect()
    {
        foreach (var effect in buffEffects)
        {
            if (effect.Value != null)
            {
                GameObject.Destroy(effect.Value.gameObject);
            }
        }
        buffEffects.Clear();
    }

    /// <summary>
    /// 刷新buff列表
    /// </summary>
    /// <param name="info"></param>
    private void ShowItem(FightBuffInfo info)
    {
        FighterBuffItem item = null;
        // The icon is created once per uid; later calls only push new data into the existing item
        // through SetData.
        if (!buffItems.ContainsKey(info.uid))
        {
            var buffData = game.TableManager.GetXqSkillBufferData(info.sid);
            int index = 0;
            if (buffData != null)
            {
                // Example: type 0 goes to root 0, type 2 goes to root 1; a missing config row
                // leaves the index at 0.
                index = buffData.type == 0 ? 0 : 1;//0：增益buff；1：减益buff
            }

            item = ResourcesManager.CreateGameObject("prefab/fightui/BuffItem.prefab", buffRoots[index], false).AddComponent<FighterBuffItem>();
            buffItems[info.uid] = item;
        }
        else
        {
            item = buffItems[info.uid];
        }

        item.SetData(info);
    }

    /// <summary>
    /// buff进入清理阶段刷新icon logo
    /// </summary>
    /// <param name="info"></param>
    public virtual void OnBuffRemoved(FightBuffInfo info)
    {
        //清理buff
        RemoveItem(info);

        //播放buff消失特效
        PlayEffect(info.GetConfig().buff_end_clip);

        //清理循环动画
        if (buffEffects.ContainsKey(info.uid))
        {
            if (buffEffects[info.uid] != null)
            {
                // DesNow removes the loop at once, while the end clip played above runs on its
                // own.
                buffEffects[info.uid].DesNow();
            }
            buffEffects.Remove(info.uid);
        }
    }

    /// <summary>
    /// 刷新一个buff
    /// </summary>
    /// <param name="buffId"></param>
    public virtual void RefreshBuffState(int buffId)
    {
        if (buffItems.ContainsKey(buffId))
        {
            buffItems[buffId].Refresh();
        }
    }

    /// <summary>
    /// 刷新全部buff
    /// </summary>
    public virtual void RefreshAllBuffs()
    {
        //1.清理全部buff标签
        Clear();

        // This is the live dictionary from the fighter's buff data, not a copy.
        var fightBuffs = fighter.data.buffComp.GetAllBuffs();
        foreach (var buffInfo in fightBuffs.Values)
        {
            ShowItem(buffInfo);
        }

        //清理所有buff effect
        ClearBuffEffect();

        //重新播放buff effect
        foreach (var buffInfo in fightBuffs.Values)
        {
            // No ContainsKey check is needed here because ClearBuffEffect has just emptied the
            // dictionary.
            EffectAnimsRoot keepEffect = PlayEffect(buffInfo.GetConfig().buff_keep_clip);
            if (keepEffect != null)
            {
                buffEffects[buffInfo.uid] = keepEffect;
            }
        }
    }

    /// <summary>
    /// 清理单个标签
    /// </summary>
    /// <param name="info"></param>
    public virtual void RemoveItem(FightBuffInfo info)
    {
        // Unknown uids are ignored, so removing twice is harmless.
        if (buffItems.ContainsKey(info.uid))
        {
            GameObject.Destroy(buffItems[info.uid].gameObject);
            buffItems.Remove(info.uid);
        }
    }

    /// <summary>
    /// 播放buff特效
    /// </summary>
    /// <param name="clip"></param>
    /// <returns></returns>
    protected virtual EffectAnimsRoot PlayEffect(List<string> clip)
    {
        var fighterData = fighter.data;
        // A null or empty clip list plays nothing and adds no pending wait.
        if (clip == null || clip.Count == 0)
            return null;

        // Source and target are both this fighter's own camp and position, so the effect plays on
        // this fighter.
        var arg = new EffectAnimTargetArg(fighterData.camp, fighterData.GetPositionIndex(), fighterData.camp, fighterData.GetPositionIndex());
        var root = EffectAnimPlayer.Play(clip.ToArray(), arg);
        if (root != null)
        {
            // The completion time is added as pending so the fight state machine waits for the
            // effect to finish.
            FightScene.instance.fsm.pending.AddPending(root.GetCompleteTime());
        }

        return root;
    }

    /// <summary>
    /// 检查其他特效表现
    /// </summary>
    public virtual void CheckOthers()
    {
        // The baoqi check is the only extra effect checked here.
        CheckBaoQi();
    }

    /// <summary>
    /// 清理buff的其他表现
    /// </summary>
    public virtual void ClearOthers()
    {
        foreach (var effect in otherEffects)
        {
            var eff = otherEffects[effect.Key];
            if (eff != null)
            {
                eff.DesAndClearAnim();
            }
        }
        otherEffects.Clear();
    }

    /// <summary>
    /// 清理爆气特效
    /// </summary>
    public virtual void RemoveBaoQi()
    {
        RemoveOther("baoqi");
    }

    /// <summary>
    /// 检查爆气
    /// </summary>
    /// <returns></returns>
    public virtual bool CheckBaoQi()
    {
        // Example: current MP 100 with max 100, alive and ready adds the effect; any of MP below
        // max, dead or not ready removes it.
        if (fighter.data.GetCurMp() >= fighter.data.GetMaxMp() && !fighter.data.GetIsDead() && fighter.isReady)
        {
            // AddOther removes and replays the effect, so each passing check restarts it.
            AddOther("baoqi");
            return true;
        }
        else
        {
            RemoveOther("baoqi");
            return false;
        }
    }

    /// <summary>
    /// 添加其他特效
    /// </summary>
    /// <param name="effectName"></param>
    void AddOther(string effectName)
    {
        AddOther(new List<string> { effectName });
    }

    /// <summary>
    /// 添加其他特效
    /// </summary>
    /// <param name="effectName"></param>
    void AddOther(List<string> effectName)
    {
        // Removing first means a repeated add replaces the old effect instead of leaving it
        // running; the first name in the list is the key.
        RemoveOther(effectName[0]);
        EffectAnimsRoot effect = PlayEffect(effectName);
        otherEffects[effectName[0]] = effect;
    }

    void RemoveOther(string effectName)
    {
        // Absent names are ignored, so this is safe to call when no effect was added.
        if (otherEffects.ContainsKey(effectName))
        {
            var eff = otherEffects[effectName];
            if (eff != null)
            {
                eff.DesAndClearAnim();
            }
            otherEffects.Remove(effectName);
        }
    }
}
