/*
 * Drives the lifetime of a fight scene as a single static instance. After Awake, a caller supplies
 * data through InitData and builds the components with InitScene, which registers each
 * IFightSceneComp in a dictionary keyed by its type name. Update polls until every registered
 * component reports isInit, then notifies all of them once. GameOver and Surrender broadcast,
 * report to the data's handler, dispose the components and destroy the object, and OnDestroy
 * restores global state such as the time scale. Game speed is an index into
 * FightTimeConst.GameSpeedBet and is stored per player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FightScene : MonoBehaviour
{
    public static FightScene instance { get; protected set; }
    public bool isInit { get; protected set; }

    public SInt savedSpeed;
    protected int gameSpeed = 1;

    protected Dictionary<string, IFightSceneComp> comps = new Dictionary<string, IFightSceneComp>();

    public FightData fightData { get; protected set; }
    public Fighters fighters { get; protected set; }
    public FightAnimProvider animProvider { get; protected set; }
    public FightCamera fightCam { get; protected set; }
    public FightFsm fsm { get; protected set; }
    public FightSceneUIRoot uiRoot { get; protected set; }
    public Transform effectRoot { get; protected set; }
    /// <summary>
    /// Forwards to fsm, so reading it before InitScene has created fsm throws.
    /// </summary>
    public PendingGroup pending { get => fsm.pending; }

    void Awake()
    {
        FightScene.instance = this;
        // Paired with PendingFGUI(-1) in OnDestroy.
        UIManager.instance.PendingFGUI(1);
        FightMessageManager.Init();
    }

    void Start()
    {
        var acc = game.DB.MainDB.playerInfoStruct.id;
        // The key includes the player id, so each player keeps their own saved speed.
        savedSpeed = new SInt($"{acc}SavedFightSpeed");
        SetGameSpeed(savedSpeed.data);
        XSoundManager.instance.bgmPlayer.Play(@"audio/fight_bg_music.mp3");
    }

    public virtual void InitData(FightData data)
    {
        this.fightData = data;
        // Must run before GameOver, Surrender or CanSkip, which all read fightData.handler.
        FightSceneArg.SetLastStruct(data.result);
    }

    public virtual void InitScene()
    {
        var scene = this.transform.Find("Scene");
        this.effectRoot = scene.Find("EffectRoot");
        this.fighters = this.AddFightSceneComp<Fighters>(scene.Find("Fighters"));
        this.fightCam = this.AddFightSceneComp<FightCamera>(this.transform.Find("FightCamera"));
        this.fsm = this.AddFightSceneComp<FightFsm>(this.transform);
        // Added after fighters because it is attached to fighters.transform.
        this.animProvider = this.AddFightSceneComp<FightAnimProvider>(fighters.transform);
        EffectAnimManager.SetProvider(this.animProvider);
        this.InitUI();
    }

    public virtual void InitUI()
    {
        var go = ResourcesManager.CreateGameObject(@"prefab/fightui/FightSceneUI.prefab");
        this.uiRoot = go.AddComponent<FightSceneUIRoot>();
        // The UI root lives on a newly created object outside this transform, so it is registered
        // by hand; this makes CheckInitFinish wait for it as well.
        comps[typeof(FightSceneUIRoot).Name] = uiRoot;
        uiRoot.InitFightSceneComp(this);
        this.transform.Find("Scene/UI").gameObject.AddComponent<FightSceneInGameUI>();
    }

    /// <summary>
    /// Reuses a component already on root; because entries are keyed by type name, a second
    /// component of the same type replaces the first in the dictionary.
    /// </summary>
    protected virtual T AddFightSceneComp<T>(Transform root) where T : MonoBehaviour, IFightSceneComp
    {
        var comp = root.GetComponent<T>();
        if (comp == null)
        {
            comp = root.gameObject.AddComponent<T>();
        }
        comps[typeof(T).Name] = comp;
        comp.InitFightSceneComp(this);
        return comp;
    }

    void Update()
    {
        CheckInitFinish();
    }

    protected virtual void CheckInitFinish()
    {
        if (isInit)
        {
            return;
        }
        // An empty dictionary means InitScene has not run yet, so the scene must not be marked
        // ready.
        if (comps.Count == 0)
        {
            return;
        }
        foreach (var comp in comps.Values)
        {
            if (!comp.isInit)
            {
                return;
            }
        }
        // Set before the callbacks so that OnAllCompInitFinish runs only once.
        isInit = true;
        OnAllCompInitFinish();
    }

    protected virtual void OnAllCompInitFinish()
    {
        foreach (var comp in comps.Values)
        {
            comp.OnFightSceneAllCompsInitFinish();
        }
    }

    protected virtual void DisposeGame()
    {
        foreach (var comp in comps.Values)
        {
            comp.DisposeFightSceneComp();
        }
        // Destroying the object triggers OnDestroy, which undoes the global changes.
        Destroy(this.gameObject);
    }

    public virtual void GameOver(bool isWin)
    {
        FightMessageManager.Broadcast("OnFightGameOver");
        this.fightData.handler.GameOver(isWin ? game.FightConst.Win : game.FightConst.Lose);
        this.DisposeGame();
    }

    public virtual void Surrender()
    {
        if (!this.fightData.handler.CanSurrender())
        {
            return;
        }

        FightMessageManager.Broadcast("OnFightGameOver");
        this.fightData.handler.Surrender();
        this.DisposeGame();
    }

    public int GetGameSpeed()
    {
        return this.gameSpeed;
    }

    public void SetGameSpeed(int speed)
    {
        // An index past the last entry falls back to 1, e.g. with three entries speed 2 is kept
        // and speed 3 becomes 1, so AddGameSpeed(1) at the top wraps to 1.
        int currentSpeed = 1;
        if (speed <= FightTimeConst.GameSpeedBet.Count - 1)
        {
            currentSpeed = speed;
        }

        this.gameSpeed = currentSpeed;
        Time.timeScale = FightTimeConst.GetGameSpeedBet(this.gameSpeed);
        savedSpeed.data = gameSpeed;
    }

    public virtual void AddGameSpeed(int value)
    {
        int speed = this.GetGameSpeed() + value;
        this.SetGameSpeed(speed);
    }

    void OnDestroy()
    {
        UIManager.instance.PendingFGUI(-1);
        FightMessageManager.Dispose();
        FightSceneArg.Reset();
        FakeFight.Play(null);
        var data = GameObject.Find("FightStruct");
        if (data != null)
        {
            Destroy(data);
        }
        // SetGameSpeed changed the global time scale, so it is reset here for whatever runs after
        // the fight.
        Time.timeScale = 1.0f;
        MessageManager.Broadcast("战斗结束");
        XSoundManager.instance.bgmPlayer.PlayBefore();
    }

    private IEnumerator SetTimeScale()
    {
        yield return null;
        Time.timeScale = 1;
    }

    public bool CanSkip()
    {
        // Returns false when the scene has no table row; otherwise skipping is allowed once the
        // player's minutiaId has reached the scene id.
        var data = game.TableManager.GetLevelsFFHData(instance.fightData.handler.arg.sceneId);
        if (data == null)
        {
            return false;
        }
        return game.DB.MainDB.journeyInfo.minutiaId >= instance.fightData.handler.arg.sceneId;
    }
}
