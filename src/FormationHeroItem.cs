/*
 * Draws one small hero card in the formation selection list and lets the player toggle it into
 * FormationManager's temporary selection. Init caches the child images and texts under Root and
 * wires the background button. Refresh looks the hero up by the item's uid and sets portrait,
 * level, job icon, quality frame, name, star and awaken pips and the rank marker. It also asks
 * FormationManager whether the hero is selectable and temp-selected. A click re-checks CanSelect,
 * records the temporary selection and refreshes the same card so the selection mark updates.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game;

/// <summary>
/// 阵容小卡片
/// </summary>
public class FormationHeroItem : UIItemBase
{
    public Button button { private set; get; }
    Image logo ;
    Image levelBg ;
    Text levelText;
    GameObject selectGo ;
    Image propImg ;
    Image jobImg;
    Image colorImage;
    Image rankImage;
    FormationItemData model;

    GameObject uselessLogo;


    Dictionary<int, GameObject> stars = new Dictionary<int, GameObject>();
    Dictionary<int, GameObject> wakes = new Dictionary<int, GameObject>();
    GameObject headIcon;
    Text nameText;
    public override void Init(object arg)
    {
        base.Init(arg);
        Transform rootTran = transform.Find("Root");

        button = rootTran.FindButton("Bg");
        // The click handler reads model, which is set only by Refresh, so a click before the first
        // Refresh has no item to act on.
        button.onClick.AddListener(OnClickItem);
        logo = rootTran.FindImage("Logo/Mask/Logo");
        rankImage = rootTran.FindImage("Logo/Mask/Rank");
        selectGo = rootTran.Find("Select").gameObject;
        uselessLogo = rootTran.Find("Useless").gameObject;
        levelText = rootTran.FindText("Level/Level");
        levelBg = rootTran.FindImage("Level");
        propImg = rootTran.FindImage("Prop");
        jobImg = propImg.transform.FindImage("Job");
        colorImage = rootTran.FindImage("Logo/Color");

        Transform starRoot = transform.Find("Root/Stars");
        headIcon = rootTran.Find("HeadIcon").gameObject;
        for (int i = 1; i <= 6; i++)
        {
            stars[i] = starRoot.FindImage(i.ToString()).gameObject;
        }
        Transform wakeRoot = transform.Find("Root/Wakes");
        for (int i = 1; i <= 6; i++)
        {
            wakes[i] = wakeRoot.FindImage(i.ToString()).gameObject;
        }
        nameText = rootTran.FindText("Name/Text");
    }

    void OnClickItem()
    {
        // Heroes that cannot be selected are ignored, matching the Useless overlay Refresh shows
        // for them.
        if (!FormationManager.instance.CanSelect(model.uid))
        {
            return;
        }
        FormationManager.instance.SelectTemp(model.uid);
        // Only this card is refreshed here; other cards whose state changes need their own
        // Refresh.
        Refresh(this.model);
    }

    public override void Refresh(object arg)
    {
        base.Refresh(arg);
        model = arg as FormationItemData;
        NewHeroModel hero = DB.NewHeroDB.GetHero(model.uid);

        SpriteExtends.SetSprite(logo, "atlas_hero_head_icon", hero.icon);
        levelText.text = hero.level.ToString();

        selectGo.SetActive(FormationManager.instance.IsTempSelect(model.uid));
        SpriteExtends.SetSprite(jobImg, "atlas_hero_job_icon", "job_" + hero.campTid + hero.jobTid);

        bool can = FormationManager.instance.CanSelect(model.uid);
        uselessLogo.gameObject.SetActive(!can);
        // Quality is clamped to 1 to 5, so quality 0 uses "head_round1" and "levelbg1".
        int color = Mathf.Clamp(hero.quality, 1, 5);
        SpriteExtends.SetSprite(
            colorImage,
            "atlas_common", "head_round" + color);
        SpriteExtends.SetSprite(
            levelBg,
            "atlas_fight", "levelbg" + color);

        nameText.text = hero.name;

        // A hero with star 4 shows pips 1 to 4; awakening pips follow awakenLv the same way.
        foreach (var item in stars)
        {
            item.Value.gameObject.SetActive(hero.star >= item.Key);
        }

        foreach (var item in wakes)
        {
            item.Value.gameObject.SetActive(hero.awakenLv >= item.Key);
        }

        // The rank is looked up by the hero's tid. Rank 1 also shows HeadIcon and the first rank
        // sprite, and 2 to 20 use the second sprite. For 0 or below the sprite is still set, but
        // the image stays hidden.
        int show = DB.NewHeroDB.GetHeroRank(hero.tid);
        headIcon.SetActive(show == 1);
        rankImage.gameObject.SetActive(show > 0 && show <= 20);
        if (show == 1)
        {
            SpriteExtends.SetSprite(rankImage, "atlas_common", "heroheadrank1");
        }
        else if (show <= 20)
        {
            SpriteExtends.SetSprite(rankImage, "atlas_common", "heroheadrank2");
        }

    }

}
