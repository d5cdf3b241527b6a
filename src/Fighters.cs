/*
 * Keeps the scene's fighter views keyed by fighter uid and drives them from fight messages.
 * InitFightSceneComp subscribes to the message manager and DisposeFightSceneComp unsubscribes. The
 * ready message builds a view for every fighter id in the fight data. Later hp, mp, rebirth, buff
 * and death-check messages go to the matching view, and several handlers ignore uids that have no
 * view. Subclasses can override listener registration and view creation or removal.
 */
using UnityEngine;
using System.Collections.Generic;

public class Fighters : MonoBehaviour, IFightSceneComp
{
    public bool isInit { private set; get; }

    /// <summary>
    /// Views keyed by fighter uid; there is at most one view per uid, because AddFighterView skips
    /// uids that are already present.
    /// </summary>
    protected Dictionary<int, Fighter> fighters;

    public Transform fightersRoot { protected set; get; }

    public Fighters()
    {
        fighters = new Dictionary<int, Fighter>();
    }

    public void DisposeFightSceneComp()
    {
        RemoveListeners();
    }

    public void InitFightSceneComp(FightScene scene)
    {
        isInit = true;
        // AddFighterView parents a view to this root when no camp slot matches.
        fightersRoot = transform;
        AddListeners();
    }

    public void OnFightSceneAllCompsInitFinish()
    {
    }

    protected virtual void RemoveListeners()
    {
        FightMessageManager.RemoveListener("OnReadyFighters", OnReadyFighters);
        FightMessageManager.RemoveListener<FighterData>("OnFighterHpChanged", OnFighterHpChanged);
        FightMessageManager.RemoveListener<int>("OnFighterDead", OnFighterDead);
        FightMessageManager.RemoveListener("CheckFigterDead", CheckFigterDead);
        FightMessageManager.RemoveListener<FightBuffInfo>("OnBuffAdded", OnBuffAdded);
        FightMessageManager.RemoveListener<FightBuffInfo>("OnBuffRemoved", OnBuffRemoved);
        FightMessageManager.RemoveListener<FightBuffInfo>("OnBuffRemainChanged", OnBuffRemainChanged);
        FightMessageManager.RemoveListener<FighterData>("OnFighterMpChanged", OnFighterMpChanged);
        FightMessageManager.RemoveListener<FighterData>("OnFighterReborn", OnFighterReborn);
        FightMessageManager.RemoveListener<FighterData>("OnBuffClear", OnBuffClear);
        FightMessageManager.RemoveListener<int, int>("OnUseSkillAnim", OnUseSkillAnim);
    }

    protected virtual void AddListeners()
    {
        FightMessageManager.AddListener("OnReadyFighters", OnReadyFighters);
        FightMessageManager.AddListener<FighterData>("OnFighterHpChanged", OnFighterHpChanged);
        FightMessageManager.AddListener<int>("OnFighterDead", OnFighterDead);
        FightMessageManager.AddListener("CheckFigterDead", CheckFigterDead);
        FightMessageManager.AddListener<FightBuffInfo>("OnBuffAdded", OnBuffAdded);
        FightMessageManager.AddListener<FightBuffInfo>("OnBuffRemoved", OnBuffRemoved);
        FightMessageManager.AddListener<FightBuffInfo>("OnBuffRemainChanged", OnBuffRemainChanged);
        FightMessageManager.AddListener<FighterData>("OnFighterMpChanged", OnFighterMpChanged);
        FightMessageManager.AddListener<FighterData>("OnFighterReborn", OnFighterReborn);
        FightMessageManager.AddListener<FighterData>("OnBuffClear", OnBuffClear);
        FightMessageManager.AddListener<int, int>("OnUseSkillAnim", OnUseSkillAnim);
    }

    private void OnUseSkillAnim(int arg1, int arg2)
    {
        // Only the first argument is used, as the uid of the fighter whose buff component gets
        // RemoveBaoQi.
        var fighter = GetFighter(arg1);
        fighter.buffComp.RemoveBaoQi();
    }

    private void OnBuffClear(FighterData obj)
    {
        if (!fighters.ContainsKey(obj.uid))
        {
            return;
        }
        // Runs all three clears on the fighter's buff component in this order.
        var buffComp = fighters[obj.uid].buffComp;
        buffComp.Clear();
        buffComp.ClearBuffEffect();
        buffComp.ClearOthers();
    }

    private void OnFighterReborn(FighterData obj)
    {
        if (!fighters.ContainsKey(obj.uid))
        {
            return;
        }
        fighters[obj.uid].Reborn();
    }

    private void OnFighterMpChanged(FighterData obj)
    {
        if (!fighters.ContainsKey(obj.uid))
        {
            return;
        }

        fighters[obj.uid].UpdateMp();
    }

    private void OnBuffRemainChanged(FightBuffInfo obj)
    {
        // Unlike OnBuffAdded and OnBuffRemoved, this handler returns quietly when the target has
        // no view.
        var fighter = GetFighter(obj.target);
        if (fighter == null)
        {
            return;
        }
        fighter.buffComp.RefreshBuffState(obj.uid);
    }

    private void OnBuffRemoved(FightBuffInfo obj)
    {
        var fighter = GetFighter(obj.target);
        fighter.buffComp.OnBuffRemoved(obj);
    }

    private void OnBuffAdded(FightBuffInfo obj)
    {
        GetFighter(obj.target).buffComp.OnBuffAdded(obj);
    }

    /// <summary>
    /// Each view not yet hidden as dead is checked. If its data reports death, the view runs OnDead
    /// and OnFighterViewDead is broadcast with it. Otherwise its data gets SetAsServerHp.
    /// </summary>
    private void CheckFigterDead()
    {
        foreach (var item in fighters.Values)
        {
            // Views with isDeadHided set are skipped, so the check only acts on views still shown.
            if (item.isDeadHided)
            {
                continue;
            }
            if (item.data.GetIsDead())
            {
                item.OnDead();
                FightMessageManager.Broadcast("OnFighterViewDead", item);
            }
            else
            {
                item.data.SetAsServerHp();
            }
        }
    }

    private void OnFighterDead(int obj)
    {
    }

    private void OnFighterHpChanged(FighterData obj)
    {
        if (!fighters.ContainsKey(obj.uid))
        {
            return;
        }
        fighters[obj.uid].UpdateHp();
    }

    private void OnReadyFighters()
    {
        RefreshAllFighters();
        // Once every view exists, 1.5 seconds are added to the scene's pending time.
        FightScene.instance.pending.AddPending(1.5f);
    }

    private void RemoveFighterViewWithData(FighterData data)
    {
        if (data == null)
        {
            return;
        }
        RemoveFighterView(data.uid);
    }

    /// <summary>
    /// AddFighterView skips ids with no data or an existing view, so calling this again only adds
    /// fighters that are new.
    /// </summary>
    protected virtual void RefreshAllFighters()
    {
        foreach (var item in FightScene.instance.fightData.GetAllFighterIds())
        {
            AddFighterView(item);
        }
    }

    protected virtual void AddFighterView(int uid)
    {
        var data = FightScene.instance.fightData.GetFighter(uid);
        if (data == null)
        {
            return;
        }
        if (fighters.ContainsKey(uid))
        {
            return;
        }

        var index = data.GetPositionIndex();
        // The slot path is Camp<camp>/<position index>; e.g. camp 1, position 3 uses child
        // Camp1/3. A missing slot puts the view directly under fightersRoot.
        var root = this.transform.Find("Camp" + data.camp + "/" + index);
        if (root == null)
        {
            root = fightersRoot;
        }
        var fighter = FightUtil.CreateFighterView(data, root);
        // Gives names like 12_Camp_1_Index_3, built from uid, camp and position index, so the view
        // can be picked out in the hierarchy.
        fighter.gameObject.name = data.uid + "_Camp_" + data.camp + "_Index_" + data.GetPositionIndex();
        fighters[data.uid] = fighter;

        // The broadcast comes after the view is stored, so listeners can already reach it through
        // GetFighter.
        FightMessageManager.Broadcast("OnAddFighterView", fighter);
    }

    /// <summary>
    /// Returns null for an unknown uid instead of throwing.
    /// </summary>
    public Fighter GetFighter(int id)
    {
        if (fighters.ContainsKey(id))
        {
            return fighters[id];
        }
        return null;
    }

    /// <summary>
    /// Returns the dictionary's live value collection, not a copy, so adding or removing views
    /// while a caller enumerates it breaks that enumeration.
    /// </summary>
    public IEnumerable<Fighter> GetAllFighters()
    {
        return fighters.Values;
    }

    /// <summary>
    /// Here index is the fighter uid, as RemoveFighterViewWithData passes data.uid. The view is
    /// disposed before its entry is dropped, and unknown uids are ignored.
    /// </summary>
    protected virtual void RemoveFighterView(int index)
    {
        if (!fighters.ContainsKey(index))
        {
            return;
        }

        fighters[index].DisposeFighter();
        fighters.Remove(index);
    }
}
