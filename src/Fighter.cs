/*
 * Drives one fighter's card in a battle scene: its portrait, HP, MP and speed bars, level, stars,
 * honor rank and boss badge, plus its death and rebirth effects. Init must run first, because it
 * looks up the child UI elements, creates the buff component and subscribes to fight messages.
 * SetData then stores a FighterData and redraws every part of the card. Later updates arrive
 * through the FightMessageManager listeners or through direct calls from the fight code. Those
 * listeners stay subscribed until the object is destroyed.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using game;
using UnityEngine;
using UnityEngine.UI;
using XLuaTest;
using Random = UnityEngine.Random;

public class Fighter : MonoBehaviour
{
    private FighterData _data;

    public FighterData data
    {
        protected set => _data = value;
        get => _data;
    }

    private Transform root;

    protected Image logo;
    protected Image hpBar;
    protected Image hpBar0;
    protected Image magicBar;
    protected Image fighterLvBg;
    protected Text levelText;
    protected Image colorImg;
    protected Image speedBar;
    protected Image magicFull;
    protected Image jobImg;
    protected Image propImg;
    protected Transform starsRoot;

    private Transform honorRoot;
    private Transform bossRoot;
    /// <summary>
    /// Keys 1 and 2 are filled in Init; 1 is shown only for rank 1 and 2 for every other shown
    /// rank.
    /// </summary>
    private Dictionary<int, Image> honors = new Dictionary<int, Image>();
    private Text honorsLevel;

    /// <summary>
    /// Both star and wake maps are keyed 1 to 6 by Init, which matches the child names
    /// "Stars/1".."Stars/6" and "Wakes/1".."Wakes/6".
    /// </summary>
    private Dictionary<int, GameObject> stars = new Dictionary<int, GameObject>();
    private Dictionary<int, GameObject> wakes = new Dictionary<int, GameObject>();

    private FighterBuffComp _buffComp;

    public FighterBuffComp buffComp
    {
        protected set => _buffComp = value;
        get => _buffComp;
    }

    /// <summary>
    /// Set true by OnDead and back to false by Reborn.
    /// </summary>
    private bool _isDeadHided;
    public bool isDeadHided
    {
        private set => _isDeadHided = value;
        get => _isDeadHided;
    }

    private SimplePending pending;

    private bool _isReady;

    public bool isReady
    {
        private set => _isReady = value;
        get => _isReady;
    }


    public virtual void Init()
    {
        // The pending component is only used by GetBuffPosition to count recent buff placements.
        pending = gameObject.AddComponent<SimplePending>();
        root = transform.Find("MoveRoot/PovitRotate/ShakeRoot/Root");
        logo = root.FindImage("Logo/Logo");
        hpBar = root.FindImage("HpBar/Bar");
        hpBar0 = root.FindImage("HpBar/Bar0");
        magicBar = root.FindImage("MagicBar/Bar");
        magicFull = root.FindImage("MagicBar/BarFull");
        levelText = root.FindText("Level/Level");
        fighterLvBg = root.FindImage("Level/Bg");
        colorImg = root.FindImage("Color");
        speedBar = root.FindImage("SpeedBar/Bar");
        jobImg = root.FindImage("Job");
        propImg = root.FindImage("Prop");
        starsRoot = root.Find("Star");
        bossRoot = root.Find("Boss");

        for (var i = 1; i <= 6; i++)
        {
            stars[i] = starsRoot.Find("Stars/" + i).gameObject;
        }

        for (var i = 1; i <= 6; i++)
        {
            wakes[i] = starsRoot.Find("Wakes/" + i).gameObject;
        }

        buffComp = root.Find("Buffs").gameObject.AddComponent<FighterBuffComp>();

        honorRoot = root.Find("Honor");
        honors[1] = honorRoot.FindImage("1");
        honors[2] = honorRoot.FindImage("2");
        honorsLevel = honorRoot.FindText("value");

        // Listeners are added before the buff component is initialised; OnDestroy removes the same
        // three subscriptions.
        AddListeners();
        buffComp.Init(this);

        hpBar0.gameObject.SetActive(true);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Every refresh reads data, so this must only run after SetData has assigned it.
    /// </summary>
    public virtual void RefreshCard()
    {
        UpdateHp();
        UpdateMp();
        RefreshJob();
        RefreshProp();
        RefreshLevel();
        RefreshSpeed();
        RefreshPaint();
        RefreshStars();
        RefreshHonor();
        RefreshBoss();
    }

    public virtual void SetData(FighterData data)
    {
        this.data = data;
        RefreshCard();
        // The buff component is told after the card is redrawn, so it sees the new data.
        buffComp.OnSetData();
    }


    public virtual void DisposeFighter()
    {
        
    }
   
    protected virtual void RemoveListeners()
    {
        FightMessageManager.RemoveListener("OnPlaySpeedBar", RefreshSpeed);
        FightMessageManager.RemoveListener("OnStartPlayRoleAct", OnStartPlayRoleAct);
        FightMessageManager.RemoveListener<int>("OnUpdateFighterAllBuffs", OnUpdateFighterAllBuffs);
    }

    protected virtual void AddListeners()
    {
        FightMessageManager.AddListener("OnPlaySpeedBar", RefreshSpeed);
        FightMessageManager.AddListener("OnStartPlayRoleAct", OnStartPlayRoleAct);
        FightMessageManager.AddListener<int>("OnUpdateFighterAllBuffs", OnUpdateFighterAllBuffs);
    }
    

    private void OnUpdateFighterAllBuffs(int obj)
    {
        // The message goes to every fighter, so each one ignores uids that are not its own.
        if (data.uid != obj)
        {
            return;
        }
        buffComp.RefreshAllBuffs();
    }

    private void OnStartPlayRoleAct()
    {
        // When the scene's current ready fighter starts acting, its speed bar is emptied.
        if (data.uid == FightScene.instance.fsm.CurReadyFighterId)
        {
            speedBar.fillAmount = 0;
        }
    }

    private void RefreshHonor()
    {
        var rank = DB.NewHeroDB.GetHeroRank(data.GetConfigId());
        // Honor is shown only for camp 0 and for ranks 1 to 20 inclusive; rank 0 or 21 hides the
        // whole honor root.
        var isShow = data.camp == 0;
        isShow = isShow && rank > 0 && rank <= 20;
        honorRoot.gameObject.SetActive(isShow);
        if (!isShow)
        {
            return;
        }
        honors[1].gameObject.SetActive(rank == 1);
        honors[2].gameObject.SetActive(rank != 1);
        honorsLevel.text = "全服" + rank;
    }

    private void RefreshBoss()
    {
        // For camp 0 this returns without touching bossRoot, so the badge keeps whatever state it
        // already had.
        if (data.camp == 0)
        {
            return;
        }
        var config = TableManager.GetXqHeroRoleData(data.GetConfigId());
        if (config == null)
        {
            bossRoot.gameObject.SetActive(false);
            return;
        }
        // Only hero_type 3 shows the boss badge.
        var isShow = config.hero_type == 3;
        bossRoot.gameObject.SetActive(isShow);
    }

    public virtual void RefreshPaint()
    {
        var config = TableManager.GetXqHeroRoleData(data.data.configId);
        logo.SetSprite("atlas_hero_fight_paint",config.avatar);
        // Quality is clamped to 3..5, so quality 2 gives "color3"/"levelbg3" and quality 6 gives
        // "color5"/"levelbg5".
        var colorId = Mathf.Clamp(config.quality, 3, 5);
        colorImg.SetSprite("atlas_fight","color"+ colorId);
        fighterLvBg.SetSprite("atlas_fight","levelbg" + colorId);
    }

    public virtual void RefreshStars()
    {
        // Stars are shown only for camp 0 fighters whose inner data type is 0; every other case
        // hides the whole star root.
        if (data.camp != 0)
        {
            starsRoot.gameObject.SetActive(false);
            return;
        }

        if (data.data.type == 0)
        {
            starsRoot.gameObject.SetActive(true);
        }
        else
        {
            starsRoot.gameObject.SetActive(false);
            return;
        }

        var model = DB.NewHeroDB.GetHero(data.data.configId);
        if(model == null)
            return;
        foreach (var kv in stars)
        {
            // A hero with star 4 activates stars 1 to 4 and hides 5 and 6; wakes follow awakenLv
            // the same way.
            kv.Value.gameObject.SetActive(kv.Key <= model.star);
        }
        foreach (var kv in wakes)
        {
            kv.Value.gameObject.SetActive(kv.Key <= model.awakenLv);
        }
    }

    public virtual void RefreshJob()
    {
        var config = TableManager.GetXqHeroRoleData(data.data.configId);
        jobImg.SetSprite("atlas_hero_job_icon", "job_" + config.camp + config.job);
    }

    public virtual void RefreshProp()
    {
        var config = TableManager.GetXqHeroRoleData(data.data.configId);
        propImg.SetSprite("atlas_hero_job_icon", "job_" + config.camp + config.job);
    }

    public virtual void RefreshLevel()
    {
        levelText.text = data.GetLevel().ToString();
    }
    
    public virtual void UpdateHp()
    {
        var cur = data.GetCurHp();
        var max = data.GetMaxHp();
        var per = cur * 1f / max;
        per = per * 1f + 0;
        // The front bar jumps at once while hpBar0 eases to the same fill over 0.5s, so a lost
        // chunk of HP stays visible briefly behind it.
        hpBar.DOFillAmount(per, 0);
        hpBar0.DOFillAmount(per, 0.5f);
    }

    public virtual void UpdateMp(int uid)
    {
        if (data.uid != uid)
        {
            return;
        }
        UpdateMp();
    }

    public virtual void UpdateMp()
    {
        var cur = data.GetCurMp();
        var max = data.GetMaxMp();
        var per = cur * 1f / max;
        per = per * 1f + 0;
        // Any running fill tween is killed first so a new MP value is not overridden by an older
        // tween still in progress.
        magicBar.DOKill();
        magicBar.DOFillAmount(per, 0.3f);
        // After each MP change the buff component rechecks its BaoQi state.
        buffComp.CheckBaoQi();
    }
  

    public virtual void RefreshSpeed()
    {
        var value = data.GetSpeedValue();
        var time = .5f;
        // The fighter the scene marks as next ready is shown with a full bar, whatever its own
        // speed value is.
        if (FightScene.instance.fsm.NextReadyFighterId == data.uid)
        {
            value = 1;
        }
        else
        {
            value = data.GetSpeedValue();
        }
        speedBar.DOFillAmount(value, time).OnComplete(delegate(){});
    }

    public virtual void OnDead()
    {
        // The BaoQi state is removed and the flags are set right away; hiding the object waits for
        // the death effect in DeadNow.
        buffComp.RemoveBaoQi();
        isDeadHided = true;
        isReady = false;
        StartCoroutine(DeadNow());
    }

    public virtual void SetReady(bool isReady)
    {
        this.isReady = isReady;
    }

    private System.Collections.IEnumerator DeadNow()
    {
        var animArg = new EffectAnimTargetArg(0, 0, data.camp, data.GetPositionIndex());
        var root = EffectAnimPlayer.Play("FighterDead", animArg);
        root.name = "FightDead-" + data.uid;
        // The effect length is added to the scene's pending time, so the scene can wait for the
        // animation before going on.
        FightScene.instance.pending.AddPending(root.GetAnimTime());
        yield return new WaitForSeconds(root.GetAnimTime());
        // The card is only deactivated after the full effect time has passed.
        gameObject.SetActive(false);
    }

    

    public void Reborn()
    {
        isDeadHided = false;
        isReady = true;
        // The object is reactivated before the effect plays, and its length is again added to the
        // scene's pending time.
        gameObject.SetActive(true);
        var animArg = new EffectAnimTargetArg(0,0,data.camp,data.GetPositionIndex());
        var root = EffectAnimPlayer.Play("ReBorn", animArg);
        FightScene.instance.pending.AddPending(root.GetAnimTime());
    }

    public virtual Vector3 GetDamagePosition(bool ignoreRandom = false)
    {
        if (ignoreRandom)
        {
            return transform.position;
        }
        // A random point inside a sphere of radius 0.5 around the fighter spreads damage numbers
        // so they do not stack.
        var ran = Random.insideUnitSphere*.5f;
        return transform.position + ran;
    }

    public virtual Vector3 GetBuffPosition(int addCount)
    {
        // The count is read before this call's own 0.3 entry is added, so the first call gets 0.
        var bufCount = pending.GetPendingCount("BuffPos");
        pending.Add("BuffPos",0.3f);
        // Even counts go downward from the parent and odd counts go upward, 0.16 apart: 0 gives 0,
        // 1 gives +0.32, 2 gives -0.32, 3 gives +0.64.
        if (bufCount%2 == 0)
        {
           
            return transform.parent.position + new Vector3(0, -bufCount*0.16f, 0);
        }
        return transform.parent.position + new Vector3(0, bufCount*0.16f+0.16f, 0);
    }
}
