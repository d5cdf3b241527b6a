/*
 * Acts as the prayer scene's card component, keeping PrayCard views in a dictionary keyed by int.
 * InitPraySceneComp marks the component initialised, records its own transform as cardsRoot and
 * registers listeners. DisposePraySceneComp unregisters them. The listener and refresh hooks are
 * empty virtual methods here, so subclasses provide the behaviour.
 */
using System;
using System.Collections.Generic;
using game.proto;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// 抽卡场景组件 卡牌控制器
/// </summary>
public class PrayCards : MonoBehaviour, IPraySceneComp
{
    public bool isInit { get; private set; }

    public Transform cardsRoot { protected set; get; }

    protected Dictionary<int,PrayCard> cards = new Dictionary<int, PrayCard>();

    /// <summary>
    /// 释放掉当前抽卡场景的组件
    /// </summary>
    public void DisposePraySceneComp()
    {
        RemoveListeners();
    }

    public void InitPraySceneComp(PrayScene scene)
    {
        isInit = true;
        cardsRoot = transform;
        AddListeners();
    }

    public void OnPraySceneAllCompsInitFinish()
    {
    }

    protected virtual void RemoveListeners()
    {
    }

    protected virtual void AddListeners()
    {
    }

    private void OnFighterDead(int obj)
    {
    }
    
    private void OnReadyFighters()
    {
        RefreshAllFighters();
    }

    protected virtual void RefreshAllFighters()
    {
        
    }

    protected virtual void AddFighterView(int uid)
    {
        
    }

    public PrayCard GetFighter(int id)
    {
        // A missing id returns null rather than throwing.
        if (cards.ContainsKey(id))
        {
            return cards[id];
        }

        return null;
    }

    public IEnumerable<PrayCard> GetAllCards()
    {
        // Returns the dictionary's live value collection, so later additions and removals show
        // through, and changing cards while enumerating it throws.
        return cards.Values;
    }

    protected virtual void RemoveCardView(int index)
    {
        // An unknown index is ignored; the card is disposed before its entry is removed.
        if (!cards.ContainsKey(index))
            return;
        cards[index].DisposeFighter();
        cards.Remove(index);
    }


}
