/*
 * Renders one fighter card in the formation layout from a FormationItemData, either as an owned
 * hero (found by uid) or as an NPC (found by config id). The two paths fill level, stars and
 * awakening differently, then share RefreshWithConfig for the portrait, quality frame, job icon,
 * honor badge and boss marker. When dragging is enabled, dropping the card on another slot's
 * collider asks FormationManager to move the hero to that slot. Init must run before Refresh
 * because Refresh uses the child references that Init looks up. SetCanDrag's flag is also kept as
 * isFriend, which gates the honor badge and the boss marker.
 */
using System.Collections.Generic;
using DG.Tweening;
using game;
using game.tab;
using HedgehogTeam.EasyTouch;
using UnityEngine;
using UnityEngine.UI;
public class FormationFighterItem : global::UIItemBase
{
    Transform root;
    Image logo;
    Image propLogo;
    Text levelText;
    Image levelBg;
    Image colorImg;
    Transform honorRoot;
    Image honorImg;
    Text honorText;
    Transform bossRoot;

    Transform starItemsRoot;
    /// <summary>
    /// Keyed 1 to 6 to match the child objects named "1" to "6" under Star/Stars and Star/Wakes, so
    /// a key can be compared directly with a star or awaken level.
    /// </summary>
    Dictionary<int, GameObject> stars = new Dictionary<int, GameObject>();
    Dictionary<int, GameObject> wakes = new Dictionary<int, GameObject>();
    QuickDrag drag;
    FormationItemData formationData;
    private bool isFriend;

    /// <summary>
    /// Needs QuickDrag and BoxCollider2D components on this object; turning both off also stops
    /// this card being hit by another card's OnDragEnd overlap test.
    /// </summary>
    public virtual void SetCanDrag(bool canDrag)
    {
            this.isFriend = canDrag;
            this.drag = base.GetComponent<QuickDrag>();
            BoxCollider2D component = base.GetComponent<BoxCollider2D>();
            this.drag.enabled = canDrag;
            component.enabled = canDrag;
            if (!canDrag)
            {
            }
            else
            {
                // Listeners are only added here, so drag callbacks exist only after a call with
                // true.
                this.drag.onDragEnd.AddListener(new UnityEngine.Events.UnityAction<Gesture>(this.OnDragEnd));
                this.drag.onDragStart.AddListener(new UnityEngine.Events.UnityAction<Gesture>(this.onDragStart));
            }
    }

    void onDragStart(Gesture arg0)
    {
            // Moving the parent slot to the last sibling makes UGUI draw it above the other slots
            // while it is dragged.
            base.transform.parent.SetAsLastSibling();
    }

    void OnDragEnd(Gesture arg0)
    {
        // Overlaps are sampled at the drop position before the card snaps back to its slot, so the
        // target is chosen by where it was released.
        Collider2D[] cols = Physics2D.OverlapPointAll(base.transform.position);
        base.transform.localPosition = Vector3.zero;

        foreach (Collider2D col in cols)
        {
            if (col.transform != base.transform)
            {
                // The slot index comes from the collider parent's name, so a slot object named "2"
                // gives target 2; results below zero are ignored. ChangePosition runs once for
                // each matching collider found.
                int target = XString.ToInt(col.transform.parent.name, -1);
                if (target >= 0)
                {
                    FormationManager.instance.ChangePosition(formationData.uid, target);
                }
            }
        }
    }

    public override void Init(object arg)
    {
        base.Init(arg);
        root = transform.Find("Root");
        logo = root.FindImage("Logo");
        levelText = root.FindText("Level/Level");
        levelBg = root.FindImage("Level/bg");
        propLogo = root.FindImage("Prop/Logo");
        colorImg = root.FindImage("Color");
        starItemsRoot = root.Find("Star");
        bossRoot = root.Find("Boss");
        for (int i = 1; i <= 6; i++)
        {
            stars[i] = starItemsRoot.Find("Stars/" + i).gameObject;
        }
        for (int i = 1; i <= 6; i++)
        {
            wakes[i] = starItemsRoot.Find("Wakes/" + i).gameObject;
        }

        honorRoot = root.Find("Honor");
        honorImg = honorRoot.FindImage("bg");
        honorText = honorRoot.FindText("Text");

    }

    public override void Refresh(object arg)
    {

        // A null argument blanks the card by hiding Root, leaving the previous formationData in
        // place.
        if (arg == null)
        {
            root.gameObject.SetActive(false);
            return;
        }
        root.gameObject.SetActive(true);

        base.Refresh(arg);

        FormationItemData data = arg as FormationItemData;
        formationData = data;
        // A null uid marks the NPC path, which reads the config by configId and the level from
        // data.lv.
        if (data.uid == null)
        {
            this.RefreshAsNpc(data);
        }
        else
        {
            this.RefreshAsHero(data);
        }

    }

    void RefreshAsHero(FormationItemData data)
    {
        var hero = DB.NewHeroDB.GetHero(data.uid);
        if (hero == null)
        {
            root.gameObject.SetActive(false);
            return;
        }
        root.gameObject.SetActive(true);

        // The entry animations play only for newly placed heroes; isNew is cleared below so a
        // later refresh does not replay them.
        if (data.isNew)
        {
            var doAnms = root.GetComponents<DOAnmBase>();
            for (int i = 0; i < doAnms.Length; i++)
            {
                var doAnm = doAnms[i];
                doAnm.DO();
            }
        }

        var config = TableManager.GetXqHeroRoleData(hero.tid);

        data.isNew = false;
        RefreshLevel(hero.level);
        this.starItemsRoot.gameObject.SetActive(true);
        // A hero with star 3 shows stars 1 to 3 and hides 4 to 6; the wakes use awakenLv the same
        // way.
        foreach (var item in stars)
        {
            item.Value.gameObject.SetActive(item.Key <= hero.star);
        }
        foreach (var item in wakes)
        {
            item.Value.gameObject.SetActive(item.Key <= hero.awakenLv);
        }
        RefreshWithConfig(config);
    }

    void RefreshAsNpc(FormationItemData data)
    {
        var config = TableManager.GetXqHeroRoleData(data.configId);
        if (config == null)
        {
            root.gameObject.SetActive(false);
            return;
        }
        root.gameObject.SetActive(true);

        // Unlike hero cards, NPC cards play the entry animations on every refresh.
        var doAnms = root.GetComponents<DOAnmBase>();
        for (int i = 0; i < doAnms.Length; i++)
        {
            var doAnm = doAnms[i];
            doAnm.DO();
        }

        RefreshLevel(data.lv);
        // The shared star root is hidden here; hero cards show it again when refreshed.
        this.starItemsRoot.gameObject.SetActive(false);
        RefreshWithConfig(config);

    }

    private void RefreshWithConfig(XqHeroRoleBean config)
    {
        RefreshLogo(config.avatar);

        // Quality is clamped to 3 to 5 before building sprite names, so quality 2 uses "color3"
        // and "levelbg3" and quality 7 uses the 5 variants.
        int color = Mathf.Clamp(config.quality, 3, 5);
        RefreshColor("color" + color);
        SpriteExtends.SetSprite(levelBg, "atlas_fight", "levelbg" + color);
        // Camp and job are joined as text, so camp 1 with job 2 gives "job_12".
        RefreshProp("job_" + config.camp + config.job);
        this.RefreshHonor(config);
        this.RefreshBoss(config);
    }

    void RefreshLogo(string icon)
    {
        SpriteExtends.SetSprite(this.logo, "atlas_hero_fight_paint", icon);
    }

    void RefreshLevel(int level)
    {
        levelText.text = level.ToString();
    }

    void RefreshColor(string col)
    {
        SpriteExtends.SetSprite(colorImg, "atlas_fight", col);
    }

    void RefreshProp(string icon)
    {
        SpriteExtends.SetSprite(propLogo, "atlas_hero_job_icon", icon);
    }

    private void RefreshHonor(XqHeroRoleBean config)
    {
        int rank = DB.NewHeroDB.GetHeroRank(config.id);
        bool show = this.isFriend;
        // The badge shows only when isFriend is true and the rank is from 1 to 20; rank 0 or 21
        // hides it.
        show &= rank > 0 && rank <= 20;
        this.honorRoot.gameObject.SetActive(show);
        if (!show)
        {
            return;
        }
        // Rank 1 gets its own background and ranks 2 to 20 share the second one; the text is a
        // fixed prefix followed by the rank number.
        var name = rank == 1 ? "honor1" : "honor2";
        SpriteExtends.SetSprite(this.honorImg, "atlas_fight", name);
        this.honorText.text = "全服" + rank;
    }

    void RefreshBoss(XqHeroRoleBean config)
    {
        // With isFriend true the boss marker is left in whatever state it already has; otherwise
        // it shows only when hero_type equals 3.
        if (this.isFriend)
        {
            return;
        }
        this.bossRoot.gameObject.SetActive(config.hero_type == 3);
    }

}
