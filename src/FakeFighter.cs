/*
 * Drives one fighter card in the fake fight. Init stores its camp, slot, config id and level and
 * caches the card's images and texts from a fixed hierarchy. RefreshCard then fills in the
 * portrait, frame colour, type icon, level, stars and honor badge from the hero database and role
 * table. The death path plays a "FighterDead" effect, registers its length with FightScene's
 * pending tracker and hides the card when it ends, while Reborn shows the card again at once.
 * Damage and buff positions come from the card's transform, and buff labels are stacked using a
 * SimplePending component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FakeFighter : MonoBehaviour
{
    public int campId;
    public int index;
    public int configId;
    public bool isActive { private set; get; }
    public FighterBuffComp buffComp { protected set; get; }
    public bool isDeadHided { private set; get; }

    protected Image logo;
    protected Image hpBar;
    protected Image magicBar;
    protected Transform levelRoot;
    protected Text levelText;
    protected Image levelBg;

    protected Image colorImg;
    protected Image speedBar;
    protected Image magicFull;
    protected Image jobImg;
    protected Image propImg;

    protected Transform starsRoot;
    Dictionary<int, GameObject> stars = new Dictionary<int, GameObject>();
    Dictionary<int, GameObject> wakes = new Dictionary<int, GameObject>();
    Transform honorRoot;
    Text honorsLevel;
    Dictionary<int, Image> honors = new Dictionary<int, Image>();
    SimplePending pending;

    private int level = 0;

    public virtual void Init(int campId, int index, int configId, int level)
    {
        this.level = level;
        this.campId = campId;
        this.index = index;
        this.configId = configId;
        // This SimplePending keeps the "BuffPos" count read by GetBuffPosition, so Init must run
        // before any buff position is requested.
        pending = this.gameObject.AddComponent<SimplePending>();

        // Transform.Find returns null for a missing path, so the prefab must contain every child
        // named below or the lookups that follow fail.
        var root = this.transform.Find("MoveRoot/PovitRotate/ShakeRoot/Root");
        logo = root.FindImage("Logo/Logo");
        hpBar = root.FindImage("HpBar/Bar");
        magicBar = root.FindImage("MagicBar/Bar");
        magicFull = root.FindImage("MagicBar/BarFull");
        levelRoot = root.Find("Level");
        levelText = root.FindText("Level/Level");
        levelText.gameObject.SetActive(true);
        levelBg = levelRoot.FindImage("Bg");

        colorImg = root.FindImage("Color");
        speedBar = root.FindImage("SpeedBar/Bar");
        jobImg = root.FindImage("Job");
        propImg = root.FindImage("Prop");
        starsRoot = root.Find("Star");
        // Stars and wakes are keyed 1 to 6 so RefreshStars can compare each key with a count
        // directly.
        for (int i = 1; i <= 6; i++)
        {
            stars[i] = starsRoot.Find("Stars/" + i).gameObject;
        }

        for (int i = 1; i <= 6; i++)
        {
            wakes[i] = starsRoot.Find("Wakes/" + i).gameObject;
        }

        honorRoot = root.Find("Honor");
        honors[1] = honorRoot.FindImage("1");
        honors[2] = honorRoot.FindImage("2");
        honorsLevel = honorRoot.FindText("value");

        // Runs last because every refresh step uses the references cached above.
        RefreshCard();
    }

    public virtual void RefreshCard()
    {
        // Config id 0 marks an empty slot: the card is hidden and nothing else is refreshed.
        if (configId == 0)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        RefreshJob();
        RefreshProp();
        RefreshLevel();
        RefreshPaint();
        RefreshStars();
        RefreshHonor();
    }

    void RefreshHonor()
    {
        int rank = game.DB.NewHeroDB.GetHeroRank(configId);
        // The badge shows only for camp 0 heroes ranked 1 to 20; rank 0 or 21 hides it.
        bool isShow = campId == 0;
        isShow = isShow && rank > 0 && rank <= 20;
        honorRoot.gameObject.SetActive(isShow);
        if (!isShow)
        {
            return;
        }

        // Rank 1 gets the first badge image and ranks 2 to 20 the second; the text appends the
        // rank to a fixed label.
        honors[1].gameObject.SetActive(rank == 1);
        honors[2].gameObject.SetActive(rank != 1);
        honorsLevel.text = "全服" + rank;
    }

    public virtual void DisposeFighter()
    {

    }

    public virtual void RefreshStars()
    {
        if (campId == 0)
        {
            starsRoot.gameObject.SetActive(true);
        }
        else
        {
            starsRoot.gameObject.SetActive(false);
            return;
        }

        var data = game.DB.NewHeroDB.GetHero(configId);
        if (data == null)
        {
            return;
        }

        // A key is shown when it does not exceed the count, e.g. star 3 turns on keys 1 to 3 and
        // turns off 4 to 6.
        foreach (var item in stars)
        {
            item.Value.gameObject.SetActive(item.Key <= data.star);
        }

        foreach (var item in wakes)
        {
            item.Value.gameObject.SetActive(item.Key <= data.awakenLv);
        }
    }

    public virtual void RefreshPaint()
    {
        var config = game.TableManager.GetXqHeroRoleData(configId);
        if (config == null)
        {
            return;
        }

        logo.SetSprite("atlas_hero_fight_paint",
            config.avatar, false);
        // Quality is clamped to the three frame colours, e.g. quality 2 uses "color3" and 7 uses
        // "color5".
        int camp = Mathf.Clamp(config.quality, 3, 5);
        colorImg.SetSprite("atlas_fight", "color" + camp, false);
    }

    public virtual void RefreshJob()
    {

    }

    public virtual void RefreshProp()
    {
        var config = game.TableManager.GetXqHeroRoleData(configId);
        if (config == null)
        {
            return;
        }

        // Camp and job are joined as text, e.g. camp 2 and job 1 give "job_21".
        propImg.SetSprite("atlas_hero_job_icon", "job_" + config.camp + config.job, false);
    }

    public virtual void RefreshLevel()
    {
        // The level text is set before the config check, so it still updates when the role has no
        // table row.
        levelText.text = level.ToString();
        var config = game.TableManager.GetXqHeroRoleData(configId);
        if (config == null)
        {
            return;
        }

        // The role's camp value is clamped to 3..5 to pick the level background, e.g. camp 1 gives
        // "levelbg3".
        int campIndex = Mathf.Clamp(config.camp, 3, 5);
        levelBg.SetSprite("atlas_fight", "levelbg" + campIndex, false);
    }

    /// <summary>
    /// 非实接死亡
    /// </summary>
    public virtual void OnDead()
    {
        // The flag is set at once, before the animation ends and the card is hidden.
        isDeadHided = true;
        StartCoroutine(DeadNow());
    }

    IEnumerator DeadNow()
    {
        EffectAnimTargetArg arg = new EffectAnimTargetArg(0, 0, campId, index);
        EffectAnimsRoot animTime = EffectAnimPlayer.Play("FighterDead", arg);
        // Registers the animation length with FightScene's pending tracker; the coroutine then
        // waits that same length before hiding the card.
        FightScene.instance.pending.AddPending(animTime.GetAnimTime());
        yield return new WaitForSeconds(animTime.GetAnimTime());
        this.gameObject.SetActive(false);
    }

    public void Reborn()
    {
        isDeadHided = false;
        // The card is reactivated before the effect plays, while the death path hides it only
        // after its effect.
        this.gameObject.SetActive(true);
        EffectAnimTargetArg arg = new EffectAnimTargetArg(0, 0, campId, index);
        EffectAnimsRoot animTime = EffectAnimPlayer.Play("ReBorn", arg);
        FightScene.instance.pending.AddPending(animTime.GetAnimTime());
    }

    public virtual Vector3 GetDamagePosition(bool ignoreRandom = false)
    {
        if (ignoreRandom)
        {
            return this.transform.position;
        }

        // Adds a random offset of up to 0.5 units in any direction.
        return this.transform.position + UnityEngine.Random.insideUnitSphere * 0.5f;
    }

    public virtual Vector3 GetBuffPosition(int addCount)
    {
        // The count is read before this call's entry is added. Even counts stack downward and odd
        // counts upward, in steps of 0.16: counts 0, 1, 2, 3 give offsets 0, 0.32, -0.32, 0.64
        // from the parent.
        int pendingCount = pending.GetPendingCount("BuffPos");
        pending.Add("BuffPos", 0.3f, 1);
        if (pendingCount % 2 == 0)
        {
            return this.transform.parent.position + new Vector3(0, -pendingCount * 0.16f, 0);
        }

        return this.transform.parent.position + new Vector3(0, pendingCount * 0.16f + 0.16f, 0);
    }

    public virtual void SetDead()
    {
        // Plays the death effect only; unlike OnDead it does not set isDeadHided, hide the card or
        // register pending time.
        var arg = new EffectAnimTargetArg(0, 0, campId, index);
        EffectAnimPlayer.Play("FighterDead", arg);
    }
}
