/*
 * Displays one hero as a clickable card built from a config id or a CommonHeroItemArg. Init must
 * run first: it caches the child widgets under "Root" and wires the button. Refresh then resolves
 * the arg, loads the static config from TableManager and the player's hero record from
 * DB.NewHeroDB by the same id, and calls RefreshHeroLogo to draw them. The protected fields and
 * the virtual RefreshHeroLogo let subclasses reuse both lookups.
 */
using System.Collections.Generic;
using game;
using game.tab;
using UnityEngine;
using UnityEngine.UI;

public class CommonHeroItemArg
{
    /// <summary>
    /// Used both as the table key for the hero config and as the key into the player's hero
    /// database.
    /// </summary>
    public int configId;
    public System.Action onClickAction;
}

public class CommonHeroItem : UIItemBase
{
    private Button btn;
    private Image heroColor;
    private Image heroLogo;
    private Image heroJob;
    private Text levelText;
    private Image levelBg;
    private GameObject headIcon;
    private Image rankImage;
    /// <summary>
    /// Keyed 1 to 6 to match the child names "Star/1" to "Star/6", so a key can be compared
    /// directly with a star count.
    /// </summary>
    private Dictionary<int, GameObject> stars;
    private Dictionary<int, GameObject> wakes;
    protected CommonHeroItemArg arg;
    protected XqHeroExpBean expConfig;
    protected XqHeroRoleBean heroConfig;
    protected NewHeroModel model;

    public override void Init(object arg)
    {
        base.Init(arg);
        Transform root = transform.Find("Root");
        heroColor = root.FindImage("Color");
        heroLogo = root.FindImage("Logo");
        heroJob = root.FindImage("Job");
        levelText = root.FindText("Level/Value");
        levelBg = root.FindImage("Level/Icon");
        headIcon = root.Find("Rank1").gameObject;
        rankImage = root.FindImage("Rank");
        stars = new Dictionary<int, GameObject>();
        for (int i = 1; i <= 6; i++)
        {
            stars[i] = root.Find("Star/" + i).gameObject;
        }

        wakes = new Dictionary<int, GameObject>();
        for (int i = 1; i <= 6; i++)
        {
            wakes[i] = root.Find("Wake/" + i).gameObject;
        }

        btn = root.FindButton("Btn");
        btn.onClick.AddListener(OnClickBtn);
    }

    /// <summary>
    /// Reads the arg stored by Refresh, so a click only invokes a callback once Refresh has
    /// supplied a CommonHeroItemArg carrying onClickAction.
    /// </summary>
    private void OnClickBtn()
    {
        if (arg.onClickAction != null)
        {
            arg.onClickAction();
        }
    }

    public override void Refresh(object arg)
    {
        base.Refresh(arg);
        if (arg is CommonHeroItemArg)
        {
            this.arg = arg as CommonHeroItemArg;
        }
        else if (arg is int)
        {
            this.arg = new CommonHeroItemArg()
            {
                configId = (int) arg,
            };
        }

        heroConfig = TableManager.GetXqHeroRoleData(this.arg.configId);
        model = DB.NewHeroDB.GetHero(this.arg.configId);
        RefreshHeroLogo();
    }

    protected virtual void RefreshHeroLogo()
    {
        heroLogo.SetSprite("atlas_hero_head_icon", heroConfig.avatar);
        // The quality is limited to the frame sprites that are used, 3 to 5. For example, quality
        // 2 draws "head_round3" and quality 7 draws "head_round5".
        int quality = Mathf.Clamp(heroConfig.quality, 3, 5);
        heroJob.SetSprite("atlas_hero_job_icon", $"job_{heroConfig.camp}{heroConfig.job}");
        heroColor.SetSprite("atlas_common", $"head_round{quality}");
        levelBg.SetSprite("atlas_common", $"head_round{quality}");
        levelText.text = model.level.ToString();
        int star = model.star;
        foreach (var kv in stars)
        {
            // Shows a star only when its index is at most the hero's star count. With star 4,
            // stars 1 to 4 are shown and 5 to 6 are hidden.
            kv.Value.SetActive(kv.Key <= star);
        }

        foreach (var kv in wakes)
        {
            kv.Value.SetActive(kv.Key <= model.awakenLv);
        }

        int heroRank = DB.NewHeroDB.GetHeroRank(heroConfig.id);
        // Rank 1 shows the extra head decoration and the "heroheadrank1" badge. Ranks 2 to 20 show
        // "heroheadrank2". A rank of 0, a negative rank or a rank above 20 hides the badge.
        headIcon.SetActive(heroRank == 1);
        rankImage.gameObject.SetActive(heroRank > 0 && heroRank <= 20);
        if (heroRank == 1)
            rankImage.SetSprite("atlas_common", "heroheadrank1");
        else if (heroRank <= 20)
            rankImage.SetSprite("atlas_common", "heroheadrank2");
    }
}
