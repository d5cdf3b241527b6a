/*
 * Shows each fighter's progress along a vertical speed track as a SpeedBarItem marker. Markers are
 * created lazily in PlayOne, keyed by fighter uid, and moved to delta scaled by the fighter's
 * speed value, where delta spans the full height of Root/Items downward. Fight messages drive
 * every change. OnPlaySpeedBar moves every fighter, a speed change moves one fighter over 1 s,
 * finishing a skill result snaps the acting fighter back to the top, death hides a marker, rebirth
 * calls OnDead(false) and damage is forwarded. Listeners live from Awake to OnDestroy, and Init
 * does nothing.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class FightSceneUISpeedBar : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by all instances. It holds 600 until an Awake overwrites it with the
    /// track height.
    /// </summary>
    public static float lineLen { get; private set; } = 600;

    private RectTransform itemsRoot;
    private Dictionary<int, SpeedBarItem> items = new Dictionary<int, SpeedBarItem>();
    private Vector3 delta = new Vector3(0, -600, 0);

    private void Awake()
    {
        this.AddListeners();
        this.itemsRoot = this.transform.FindRectTransform("Root/Items");
        // The downward offset from the top of the track to its bottom. The missing z argument
        // defaults to 0.
        this.delta = new Vector3(0, -this.itemsRoot.rect.height);

        lineLen = this.itemsRoot.rect.height;
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public virtual void Init()
    {
    }

    protected virtual void RemoveListeners()
    {
        FightMessageManager.RemoveListener(FightEvent.OnPlaySpeedBar, this.OnPlaySpeedBar);
        FightMessageManager.RemoveListener(FightEvent.OnFightStatePlayASkillResultFinish, this.OnFightStatePlayASkillResultFinish);
        FightMessageManager.RemoveListener<Fighter>(FightEvent.OnFighterViewDead, this.OnFighterViewDead);
        FightMessageManager.RemoveListener<FightDamage>(FightEvent.OnDamage, this.OnDamage);
        FightMessageManager.RemoveListener<FighterData, int>(FightEvent.OnFighterSpeedChanged, this.OnFighterSpeedChanged);
        FightMessageManager.RemoveListener<FighterData>(FightEvent.OnFighterReborn, this.OnFighterReborn);
    }

    protected virtual void AddListeners()
    {
        FightMessageManager.AddListener(FightEvent.OnPlaySpeedBar, this.OnPlaySpeedBar);
        FightMessageManager.AddListener(FightEvent.OnFightStatePlayASkillResultFinish, this.OnFightStatePlayASkillResultFinish);
        FightMessageManager.AddListener<Fighter>(FightEvent.OnFighterViewDead, this.OnFighterViewDead);
        FightMessageManager.AddListener<FightDamage>(FightEvent.OnDamage, this.OnDamage);
        FightMessageManager.AddListener<FighterData, int>(FightEvent.OnFighterSpeedChanged, this.OnFighterSpeedChanged);
        FightMessageManager.AddListener<FighterData>(FightEvent.OnFighterReborn, this.OnFighterReborn);
    }

    private void OnFighterReborn(FighterData obj)
    {
        if (this.items.ContainsKey(obj.uid))
        {
            this.items[obj.uid].OnDead(false);
        }
    }

    private void OnFighterSpeedChanged(FighterData arg1, int arg2)
    {
        // Reason 0 is ignored here, so a speed change reported with reason 0 leaves the marker
        // where it is.
        if (arg2 == 0)
        {
            return;
        }
        this.PlayOne(arg1, arg2, 1f);
    }

    private void OnDamage(FightDamage obj)
    {
        if (this.items.ContainsKey(obj.targetId))
        {
            this.items[obj.targetId].OnDamage(obj);
        }
    }

    private void OnFighterViewDead(Fighter obj)
    {
        if (this.items.ContainsKey(obj.data.uid))
        {
            this.items[obj.data.uid].gameObject.SetActive(false);
        }
    }

    private void OnFightStatePlayASkillResultFinish()
    {
        // Expects a marker to already exist for the current ready fighter. Only PlayOne creates
        // markers.
        var item = this.items[FightScene.instance.fsm.CurReadyFighterId];
        // Sends the acting fighter's marker back to the top immediately, then stops its tweens and
        // restores normal scale.
        item.MoveTo(Vector3.zero, 0);
        item.transform.DOKill();
        item.transform.localScale = Vector3.one;
    }

    private void OnPlaySpeedBar()
    {
        foreach (var item in FightScene.instance.fightData.GetAllFighters())
        {
            PlayOne(item);
        }
    }

    protected void PlayOne(FighterData fighter, int reason = 0, float time = 0)
    {
        if (!this.items.ContainsKey(fighter.uid))
        {
            var item1 = ResourcesManager.CreateGameObject("prefab/fightui/SpeedBarItem.prefab", this.itemsRoot, false).AddComponent<SpeedBarItem>();
            item1.Init(fighter);
            // New markers are first placed at the top of the track, so their first move starts
            // from zero.
            item1.MoveTo(Vector3.zero, 0);
            this.items[fighter.uid] = item1;
        }

        var item = this.items[fighter.uid];
        // If the track is 600 high and GetSpeedValue returns 0.25, the target is (0, -150, 0).
        Vector3 targetPos = this.delta * fighter.GetSpeedValue();
        // The next ready fighter is placed at the very end of the track whatever its speed value,
        // and it gets OnArrive. Every other marker has its tweens stopped and its scale reset.
        if (fighter.uid == FightScene.instance.fsm.NextReadyFighterId)
        {
            targetPos = this.delta;
            item.OnArrive();
        }
        else
        {
            item.transform.DOKill();
            item.transform.localScale = Vector3.one;
        }

        // A time of 0 means the default of 0.5 s. OnPlaySpeedBar passes 0, and speed changes pass
        // 1 s.
        float finalTime = time == 0 ? 0.5f : time;
        item.MoveToWithReason(targetPos, reason, finalTime);
    }
}
