/*
 * Displays one drawn result as a card, showing a hero portrait, job icon, name, quality frame and
 * glow, star slots, and any intimacy or item award. Init must run first to locate the child
 * widgets under the card's root path. SetData then resolves the hero config from the hero id, or
 * from the item id when that item is type 4, and refreshes portrait, job and name. Stars and
 * awards refresh only through EnableCardFlip, and the frame and glow only through ShowGlow.
 * GetBuffPosition spreads stacked buff markers around the parent's position.
 */
using game;
using game.proto;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using game.tab;
using System;

public class PrayCard : MonoBehaviour 
{  
    public PrayDrawStruct data { get; protected set; }
  
    public int index;

    protected Image logo;

    protected Text nameText;

    protected Image frameImg;

    protected Image jobImg;

    protected Image newImg;

    protected List<GameObject> stars = new List<GameObject>();

    private bool _isDeadHided;
    public bool isDeadHided { private set { _isDeadHided = value; } get { return _isDeadHided; } }
    private SimplePending pending;

    private XqHeroRoleBean heroCfg;
    private Transform awards;
    private Transform award1;
    private Transform award2;
    private Text intimacyText;
    private Text itemAwardText;
    private Image itemAwardIcon;
    private GameObject glow_5;
    private PrayCardFlip cardFlip;

    public virtual void Init()
    {
        pending = gameObject.AddComponent<SimplePending>();
        var root = transform.Find("MoveRoot/PovitRotate/ShakeRoot/Root");
        logo = root.FindImage("Logo/Logo");
        nameText = root.FindText("Name");
        frameImg = root.FindImage("Color");
        jobImg = root.FindImage("Job");
        newImg = root.FindImage("New");
        glow_5 = root.Find("Glow_5").gameObject;
        awards = root.Find("Award");
        award1 = awards.transform.Find("Grid/Award1");
        award2 = awards.transform.Find("Grid/Award2");
        intimacyText = awards.FindText("Grid/Award1/Num");
        itemAwardText = awards.FindText("Grid/Award2/Num");
        itemAwardIcon = award2.FindImage("Icon");
        cardFlip = GetComponentInChildren<PrayCardFlip>();
        // Indices 0 to 4 inclusive collect five star slots, which matches the cap of 5 in
        // RefreshStar.
        for (int i = 0; i <= 4; i++)
        {
            stars.Add(root.Find("Star/" + i).gameObject);
        }
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    public virtual void RefreshCard()
    { 
        RefreshJob();
        RefreshProp();
        RefreshPaint();
        RefreshName();
    }

    public virtual void SetData(PrayDrawStruct data, int index)
    {
        this.data = data;
        this.index = index;
        // If neither id resolves a config, heroCfg keeps its previous value (null on the first
        // call), and RefreshCard dereferences it.
        if (data.heroId != 0)
        {
            heroCfg = TableManager.GetXqHeroRoleData(data.heroId);
        }
        else if (data.itemId != 0)
        {
            var itemCfg = TableManager.GetXQItemData(data.itemId);
            if (itemCfg.type == 4)
            {
                heroCfg = TableManager.GetXqHeroRoleData(data.itemId);
            }
        }
        RefreshCard();
    }

    public virtual void DisposeFighter()
    {
       
    }

    protected virtual void RemoveListeners()
    { 
    }

    protected virtual void AddListeners()
    {
    }
 
    public virtual void RefreshPaint()
    {
        logo.SetSprite("atlas_hero_fight_paint", heroCfg.avatar);
    }

    public virtual void RefreshJob()
    {
        // Camp and job values are concatenated with no separator, so camp 1 and job 2 give
        // "job_12".
        jobImg.SetSprite("atlas_hero_job_icon", "job_" + heroCfg.camp + heroCfg.job);
    }

    public virtual void RefreshName()
    {
          nameText.text = heroCfg.name;
    }

    public virtual void RefreshProp() {}

    public virtual void RefreshStar()
    {
        var count = 0;
        int i = 0;
        // Activates as many slots as the hero's quality, capped at the slot count; the second loop
        // hides the rest.
        for ( ; i < heroCfg.quality; i ++)
        {
            if (i >= stars.Count)
            {
                break;
            }
            stars[i].SetActive(true);
        }
        for (int j = i; j < stars.Count; j++)
        {
            stars[j].SetActive(false);
        }
        NewHeroModel hero;
        // A card with a bag id looks the hero up by that id, otherwise by hero id; with no owned
        // hero the count stays 0.
        if (string.IsNullOrEmpty (data.bagId))
        {
            hero = DB.NewHeroDB.GetHero (data.heroId);
        }
       else
        {
            hero = DB.NewHeroDB.GetHero (data.bagId);
        } 
        if (hero != null)
        {
            count = hero.star;
        }
        // Lights the inner Star child of the first hero.star slots, at most five; for quality 3
        // and star 2, slots 0 to 2 show and two of them are lit.
        for (i = 0; i < count; i ++)
        {
            if (i >= 5)
            {
               break;
            }
            stars[i].transform.Find("Star").gameObject.SetActive(true);
        }
    }

    public virtual void RefreshFrame()
    {
        frameImg.SetSprite("atlas_fight", "color" + heroCfg.quality);
        var qulatiy = heroCfg.quality;
        // Glow is only switched on here, for quality 5, and never switched off.
        if (qulatiy == 5)
        {
            glow_5.SetActive(true);
        }
    }

    public virtual void RefreshAward()
    {    
        var itemData = DB.ItemDB.GetNewItem (data.itemId);
        // Type 4 items show the new marker instead of the award panel.
        if (itemData != null && itemData.type == 4)
        {
            awards.gameObject.SetActive(false);
            newImg.gameObject.SetActive(true);
        }
       else 
        { 
            if (data.intimacy != 0)
            {
                award1.gameObject.SetActive(true);
                intimacyText.text = data.intimacy.ToString();
            }
            else
            {
                award1.gameObject.SetActive(false);
            }
            if (data.itemAmount != 0)
            {
                award2.gameObject.SetActive(true);
                // An amount of 3 shows as "×3".
                itemAwardText.text = "×" + data.itemAmount;
                var icon = TableManager.GetXQItemData(data.itemId).icon;
                itemAwardIcon.SetSprite("atlas_items", icon);
            }
            else
            {
                award2.gameObject.SetActive(false);
            }
        }
    }

    public void ShowGlow()
    {
        RefreshFrame();
    }

    public void EnableCardFlip(bool isEnable)
    {
        // Sets the shake root's world rotation to a fixed -180 degrees about Y before enabling or
        // disabling the flip component.
        this.transform.Find("MoveRoot/PovitRotate/ShakeRoot").eulerAngles = new Vector3(0, -180, 0);
        RefreshStar();
        RefreshAward();
        cardFlip.enabled = isEnable;
    }
    public virtual Vector3 GetBuffPosition(int addCount)
    {
        // The count is read before this call's entry is added, and addCount is unused.
        var count = pending.GetPendingCount("BuffPos");
        pending.Add("BuffPos", 0.3f, 1);
        // Even counts step downward and odd counts step upward by 0.16 units, so counts 0, 1, 2
        // and 3 give offsets 0, 0.32, -0.32 and 0.64.
        if (count % 2 == 0)
        {
            return transform.parent.position + new Vector3(0, -count * 0.16f, 0);
        }
        else
        {
            return transform.parent.position + new Vector3(0, count * 0.16f + 0.16f , 0);
        }
    }
}
