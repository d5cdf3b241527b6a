/*
 * Lets the player arrange up to six of their heroes against up to six enemies before a fight, with
 * a hero list filtered by job and prop tabs. Init wires buttons, builds the tab toggles and the
 * fighter slots, and subscribes to FormationManager select events and MessageManager lookups,
 * which OnDestroy removes again. Refresh takes a FormationArg, loads the temporary formation into
 * FormationManager, redraws the list, enemy slots and own slots, and picks which bottom button to
 * show. Tab changes only set a flag that Update consumes, so several changes in one frame cause
 * one list rebuild. HeroFliter does the job/camp filtering and the descending sort.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game;
using XLua;
using DG.Tweening;
using UnityEngine.EventSystems;

[LuaCallCSharp]
public class FormationView : UIViewBase {
	private UIListView listView;
	/// <summary>
	/// Holds the FormationItemData rows that RefreshList builds. It is attached to listView in
	/// Init.
	/// </summary>
	private CommonListViewCtrl ctrl = new CommonListViewCtrl();
	private FormationArg formationViewArg;
	private Button saveButton;
	private Button fightButton;
	private Button costFightButton;
	private Image costIcon;
	private Text costNum;
	private Transform costTips;
	/// <summary>
	/// Set by the first RefreshList and never cleared. Until then RefreshFighters returns at once,
	/// so select events that arrive before the first Refresh are ignored.
	/// </summary>
	private bool isRefreshList;
	private ToggleGroup jobToggleGroup;
	private ToggleGroup propToggleGroup;
	private Transform fightPowerRoot;
    private Button buttonDown;
    private Button buttonUp;
    private Transform openRoot;
    /// <summary>
    /// Number of the chosen prop tab (0-5). It is glued into the job icon sprite name, so with
    /// curProp 2 and job 3 the sprite is "job_23", and at start "job_01".
    /// </summary>
    private int curProp;
    protected Dictionary<int, Toggle> jobToggles = new Dictionary<int, Toggle>();
    private bool needRefresh;
    /// <summary>
    /// Outer key is the camp (0 for own heroes, 1 for enemies), inner key is the slot 0-5. Filled
    /// by InitFighters.
    /// </summary>
    protected Dictionary<int, Dictionary<int, FormationFighterItem>> fighters = new Dictionary<int, Dictionary<int, FormationFighterItem>>();

	public static void Open(string name, FormationArg arg) {
		arg.Init();
		UIConst.FormationWindow.Show(arg);
	}

	/// <summary>
	/// listView is found before InitToggles and InitFighters run before any refresh, because
	/// OnFliter checks listView and the refresh methods index fighters directly.
	/// </summary>
	public override void Init(object arg) {
		base.Init(arg);
		fightPowerRoot = transform.Find("Formation/FightPower");
		saveButton = transform.FindButton("Bottom/Save");
        fightButton = transform.FindButton("Bottom/Fight");
        costFightButton = transform.FindButton("Bottom/CostFight");
        costNum = costFightButton.transform.FindText("CostVal");
        costIcon = costFightButton.transform.FindImage("Image");
        costTips = costFightButton.transform.Find("Tips");
        saveButton.onClick.AddListener(SaveAndClose);
		fightButton.onClick.AddListener(Fight);
		// The cost button runs the same Fight path as the plain fight button.
		costFightButton.onClick.AddListener(Fight);
		listView = transform.Find<UIListView> ("HeroList/Items/UIListView");
        jobToggleGroup = transform.Find<ToggleGroup> ("HeroList/TabJob/Tab");
        propToggleGroup = transform.Find<ToggleGroup> ("HeroList/TabProp");
        buttonDown = transform.FindButton("HeroList/Top/Bg/CloseButton");
        buttonUp = transform.FindButton("HeroList/Bottom/OpenButton");
        openRoot = transform.Find ("HeroList/Top");
        buttonUp.onClick.AddListener(()=> { SwithButton(true); });
        buttonDown.onClick.AddListener(()=> { SwithButton(false); });
        InitToggles ();
		listView.SetItemType<FormationHeroItem>();
		listView.SetCtrl (ctrl);
		InitFighters();
		FormationManager.instance.OnSelectTemp.AddListener(OnSelect);
		FormationManager.instance.OnUnSelectTemp.AddListener(OnUnSelect);
		SwithButton (false);

		// Named lookups let other code fetch this view or its buttons through MessageManager.
		// OnDestroy removes them by the same names.
		MessageManager.AddListenFunc("FormationView", GetFormationView);
		MessageManager.AddListenFunc("FormationViewHeadListItem", FormationViewHeadListItem);
		MessageManager.AddListenFunc("FormationViewButtonFightStart", FormationViewButtonFightStart);
		MessageManager.AddListener(GameEvent.FormationFightersRefresh, FormationFightersRefresh);
	}

	void FormationFightersRefresh()
	{
		RefreshFighters(null);
	}

	private object FormationViewButtonFightStart(object arg)
	{	
		// Returns the cost button only while it is shown in the hierarchy, otherwise null.
		if(costFightButton != null && costFightButton.gameObject.activeInHierarchy)
		{
			return costFightButton;
		}
		return null;
	}

	object FormationViewHeadListItem(object arg)
	{
		// The argument is a 1-based list position. For example "3" returns the button of list
		// child 2, and an unparsable value gives -1 and null.
		int head = XString.ToInt(arg.ToString(), -1);
		if(head < 0)
		{
			return null;
		}

		int index = head - 1;
		IDisplayItem item = listView.GetIChild(index);
		if(item == null)
		{
			return null;
		}
		return (item as FormationHeroItem).button;
	}

	object GetFormationView(object arg)
	{

		return this;
	}

	/// <summary>
	/// The toggle objects are named "1".."6" for jobs and "0".."5" for props. OnClickProp and
	/// RefreshList parse these names back into numbers, so renaming them changes the filter.
	/// </summary>
	void InitToggles(){
		for (int i = 1; i <= 6; i++) {
			Transform root = jobToggleGroup.transform.Find (i.ToString ());
			GameObject obj = ResourcesManager.CreateGameObject ("view/FormationView/FormationJobItem.prefab", root, false);
			Image img = obj.transform.FindImage ("Item");
			Toggle toggle = obj.GetComponent<Toggle> ();
			toggle.group = jobToggleGroup;
			toggle.onValueChanged.AddListener (OnFliter);
			img.SetSprite("atlas_hero_job_icon", "job_" + curProp + i);
			obj.name = i.ToString ();
			jobToggles [i] = toggle;
		}
        for (int i = 0; i <= 5; i++) {
            Transform root = propToggleGroup.transform.Find(i.ToString());
            GameObject obj = ResourcesManager.CreateGameObject("view/FormationView/FormationPropItem.prefab", root, false);
            Toggle toggle = obj.GetComponent<Toggle>();
            toggle.group = propToggleGroup;
            toggle.onValueChanged.AddListener(OnClickProp);
            Image img = obj.transform.FindImage("Item");
            img.SetSprite("atlas_common", "prop" + i);
            obj.name = i.ToString();
        }
    }
    void SwithButton
        (
        bool isOn
        ) {
        openRoot.gameObject.SetActive(isOn);
        jobToggleGroup.gameObject.SetActive(isOn);
    }

	/// <summary>
	/// LoadTemp must run before RefreshFighters, which reads CurTempSelect. RefreshList must run
	/// before it too, because it sets the isRefreshList gate.
	/// </summary>
	public override void Refresh(object arg) {	
		formationViewArg = arg as FormationArg;
		if(formationViewArg == null) {
			Debug.LogError ("阵型数据错误");
			return;
		}

        FormationManager.instance.LoadTemp(formationViewArg.uid, formationViewArg.uselessHeroes);
		FormationManager.instance.SetViewArg(formationViewArg);
		RefreshHandler ();
		RefreshList ();
		RefreshEnermy ();
		RefreshFighters (null);

		bool isGoFight = (formationViewArg.goFightEvent != null);

		// A cost item shows only the cost button and returns early, leaving the fight and save
		// buttons as they were. Otherwise fight is shown when goFightEvent is set, and save when
		// it is not.
		if(formationViewArg.costItem != null)
		{
			isGoFight = false;
			costFightButton.gameObject.SetActive(true);
			costIcon.SetSprite("atlas_items", formationViewArg.costItem.icon);
			costNum.text = formationViewArg.costItem.count.ToString();
			// The cost turns red when the owned count is below the required count.
			if(DB.ItemDB.GetCountByTid(formationViewArg.costItem.tid) < formationViewArg.costItem.count)
			{
				costNum.color = Color.red;
			}
			else
			{
				costNum.color = Color.white;
			}
			if(formationViewArg.costItem.count == 0)
			{
				costTips.gameObject.SetActive(true);
			}
			else
			{
				costTips.gameObject.SetActive(false);
			}
			return;
		}

		fightButton.gameObject.SetActive(isGoFight);
		saveButton.gameObject.SetActive(!isGoFight);
	}

	/// <summary>
	/// Sums fightPower over selected uids that the hero DB knows, skipping unknown ones. It then
	/// tweens the shown value from its current text (commas stripped, 0 if unparsable) to the new
	/// total.
	/// </summary>
	void RefreshFightPower(){
		List<string> fighters = FormationManager.instance.CurTempSelect;
		int p = 0;
		foreach (string uid in fighters) {
			if (DB.NewHeroDB.GetHero (uid) != null) {
                p += DB.NewHeroDB.GetHero(uid).fightPower;
            }
		}


		int num = XString.ToInt(fightPowerRoot.FindText ("Camp0/Value").text.Replace(",",""), 0);

		DoTweenExtends.DOInt (num, (x) => {
			fightPowerRoot.FindText ("Camp0/Value").text = x.ToString();
		}, p, 1);
		// The enemy side is copied as given from the argument, with no tween.
		fightPowerRoot.FindText ("Camp1/Value").text = formationViewArg.enemyFightPower;
	}

    protected virtual void RefreshHandler() {
        // Size and title are applied only when the handler is a UIWindowBase.
        if (handler is UIWindowBase) {
            UIWindowBase windowBase = handler as UIWindowBase;
            windowBase.SetContentSize(GetComponent<RectTransform>().sizeDelta);
            windowBase.SetTitle(formationViewArg.title);
        }
    }

    /// <summary>
    /// Runs on both on and off events. It takes the first active prop toggle's name as curProp, or
    /// keeps the old value if none is on, then re-skins all job icons and marks the list dirty.
    /// </summary>
    protected virtual void OnClickProp(bool isOn)
    {
        foreach (var toggle in propToggleGroup.ActiveToggles())
        {
            if (toggle.isOn)
            {
                curProp = XString.ToInt(toggle.gameObject.name, 0);
                break;
            }
        }
        foreach (var v in jobToggles)
        {
            v.Value.image.SetSprite("atlas_hero_job_icon", "job_" + curProp + v.Key);
        }
        OnFliter(isOn);
    }

    /// <summary>
    /// Does not rebuild here. Update picks up the flag on the next frame.
    /// </summary>
    protected virtual void OnFliter(bool isOn) {
        if (listView == null) {
            return;
        }
        needRefresh = true;
    }

    private void Update()
    {
        if (needRefresh)
        {
            RefreshList();
            needRefresh = false;
        }
    }

    /// <summary>
    /// Rebuilds the list from all heroes. When no tab toggle is on, no setter runs and HeroFliter
    /// keeps matching everything. A tab numbered 0 also means all.
    /// </summary>
    protected virtual void RefreshList() {
		if (listView == null) {
			return;
		}
		listView.Clear();

		ctrl.Clear();
		HeroFliter fliter = new HeroFliter(DB.NewHeroDB.GetHeroList());
		foreach (var toggle in jobToggleGroup.ActiveToggles()) {
			if (toggle.isOn) {
				fliter.SetHeroJob (XString.ToInt (toggle.gameObject.name, 0));
			}
		}
        foreach (var toggle in propToggleGroup.ActiveToggles())
        {
            if (toggle.isOn)
            {
                fliter.SetHeroProp(XString.ToInt(toggle.gameObject.name, 0));
            }
        }
        fliter.Select().SorHeroes();
		var hs = fliter.res;
		for (int i = 0; i < hs.Count; i++) {
			FormationItemData item = new FormationItemData ();
            // Each row carries the formation uid and the hero uid, so items can look up their
            // formation state.
            item.type = formationViewArg.uid;
            item.uid = hs[i].uid;
			ctrl.Add (item);
		}
		isRefreshList = true;
	}

	private bool Save(){
		// Refuses to save, with a toast, when the temporary formation holds no hero. Otherwise it
		// stores the temp formation under the formation uid.
		if (FormationManager.instance.GetCurTempHeroCount () <= 0) {
            UIToast.ShowToast("请至少上阵一个英雄");
            return false;
		}
		string key = formationViewArg.uid;
		FormationManager.instance.SaveTemp (key);

        return true;
	}

	void SaveAndClose(){
		//通用编队界面
		if (!Save ()) {
			return;
		}
        // Map defense formations also save their defense team after the common save.
        if (formationViewArg.type == (int)FormationType.MapDefenseBattle) {
            FormationManager.instance.SaveMapDefTeam();
        }
        CloseWindow();
        FakeFight.Play(null);
    }

	/// <summary>
	/// Saves first and stops if that fails. It then invokes goFightEvent when set and closes.
	/// </summary>
	void Fight(){
        //通用编队界面
        if (!Save ()) {
            return;
        }
        if (formationViewArg.goFightEvent != null) {
            formationViewArg.goFightEvent();
        }
        CloseWindow();
    }

    /// <summary>
    /// Builds two camps of six slots from "Formation/Camp{i}/{j}". Only camp 0 slots can be
    /// dragged.
    /// </summary>
    protected virtual void InitFighters() {
		Transform root = transform.Find ("Formation");
		for (int i = 0; i < 2; i++) {
			fighters [i] = new Dictionary<int, FormationFighterItem> ();
			Transform camp = root.Find ("Camp" + i);
			for (int j = 0; j < 6; j++) {
				Transform item = camp.Find (j.ToString ());
				FormationFighterItem formationFighterItem = UIManager.instance.GetUIBase (typeof(FormationFighterItem), "view/FormationView/FormationFighterItem.prefab", item) as FormationFighterItem;
				fighters [i] [j] = formationFighterItem;
				formationFighterItem.Init (null);
                if (i == 0)
                {
                    formationFighterItem.SetCanDrag(true);
                }
                else
                {
                    formationFighterItem.SetCanDrag(false);
                }
            }
		}
	}

	protected virtual void RefreshEnermy() {
		EnemyData[] enermys = formationViewArg.enemyArray;
		// At most six enemies are shown. A null entry skips its slot without refreshing it.
		int len = Mathf.Min (enermys.Length, 6);
		for (int i = 0; i < len; i++) {
			EnemyData enermy = enermys [i];
			if (enermy != null) {
				FormationItemData fighter = new FormationItemData ();
				fighter.isNew = false;
				fighter.type = "";
				fighter.uid = null;
				fighter.configId = enermy.tid;
				fighter.aptId = enermy.aptitude;
				// An enemy level of 0 falls back to the formation's level.
				fighter.lv = enermy.lv == 0 ? formationViewArg.lv : enermy.lv;
				fighters [1] [i].Refresh (fighter);
			}
		}

		// Clears the slots past the enemy count, for example slots 4 and 5 when there are four
		// enemies.
		for (int i = len; i < 6; i++) {
			fighters [1] [i].Refresh (null);
		}			
	}

	void OnSelect(string id) {
		RefreshFighters (id);
	}

	void OnUnSelect(string id)
    {
        RefreshFighters (null);
	}

	/// <summary>
	/// Fills own slots in CurTempSelect order, flags the slot whose uid equals curSelect as new,
	/// clears the remaining slots, then recomputes fight power. More than six selected heroes would
	/// index a missing slot.
	/// </summary>
	protected virtual void RefreshFighters(string curSelect) {
		if (!isRefreshList) {
			return;
		}
		List<string> heros = FormationManager.instance.CurTempSelect;
		for (int i = 0; i < heros.Count; i++) {
			FormationItemData data = FormationManager.instance.GetFormationInfo (formationViewArg.uid, heros[i]);
			if (data.uid == curSelect) {
				data.isNew = true;
			}
			fighters [0] [i].Refresh (data);
		}

		for (int i = heros.Count; i < 6; i++) {
			fighters [0] [i].Refresh (null);
		}
		RefreshFightPower ();
	}

	private void OnDestroy() {
		FormationManager.instance.OnSelectTemp.RemoveListener(OnSelect);
		FormationManager.instance.OnUnSelectTemp.RemoveListener(OnUnSelect);
		MessageManager.RemoveListenFunc("FormationView");
		MessageManager.RemoveListenFunc("FormationViewHeadListItem");
		MessageManager.RemoveListenFunc("FormationViewButtonFightStart");
		MessageManager.RemoveListener(GameEvent.FormationFightersRefresh, FormationFightersRefresh);
	}
}

#region 筛选
/// <summary>
/// Construct it with a hero list, optionally set job and prop filters, call Select and then
/// SorHeroes, and read res.
/// </summary>
public class HeroFliter{
	private List<NewHeroModel> heroes;
	private List<int> jobs;
	private List<int> props;
	public List<NewHeroModel> res { get; private set; }

	/// <summary>
	/// Both start true, so a filter matches everything until a setter is called.
	/// </summary>
	protected bool isAllJob = true;
	protected bool isAllProp = true;

	public HeroFliter(List<NewHeroModel> heroes){
		res = new List<NewHeroModel>();
		this.heroes = heroes;
	}

	/// <summary>
	/// Replaces any earlier job list. Job 0 turns the job filter off.
	/// </summary>
	public void SetHeroJob(int job){
		jobs = new List<int> ();
		jobs.Add (job);
		isAllJob = (job == 0);
	}

	/// <summary>
	/// List and params setters always enable filtering, so an empty list matches no hero.
	/// </summary>
	public void SetHeroJobs(List<int> jobs){
		this.jobs = jobs;
		isAllJob = false;
	}

	public void SetHeroJobs(params int[] jobs){
		this.jobs = new List<int>(jobs);
		isAllJob = false;
	}

	public void SetHeroProps(List<int> props){
		this.props = props;
		isAllProp = false;
	}

	public void SetHeroProp(int prop){
		props = new List<int> ();
		props.Add (prop);
		isAllProp = (prop == 0);
	}

	public void SetHeroProps(params int[] props){
		this.props = new List<int>(props);
		isAllProp = false;
	}

	/// <summary>
	/// Rebuilds res from the full list each call. Job is checked against jobTid and prop against
	/// campTid.
	/// </summary>
	public HeroFliter Select() {
		res.Clear();
		foreach (NewHeroModel hero in heroes) {
			if (HasJob (hero.jobTid) && HasProp (hero.campTid)) {
				res.Add (hero);
			}
		}
		return this;
	}

	protected virtual bool HasJob(int job){
		return isAllJob || jobs.Contains (job);
	}

	protected virtual bool HasProp(int prop){
		return isAllProp || props.Contains (prop);
	}
		
	public HeroFliter SorHeroes() {
		Sort ((x) => {
			// Packs level, star, quality and intimacy into one long key. For example level 30,
			// star 5, quality 4 and intimacy 120 give ((3005)*100+4)*10000+120 = 3005040120. This
			// orders by each field in turn while star and quality stay below 100 and intimacy
			// below 10000.
			return ((x.level * 100L + x.star) * 100L  + x.quality)*10000L + x.intimacy;
		});
		return this;
	}

	private HeroFliter Sort(Func<NewHeroModel, long> action) {
		// Returns -1 when x's key is larger, so higher keys come first.
		res.Sort ((x, y) => {
			long x1 = action (x);
			long x2 = action (y);
			if (x1 > x2) {
				return -1;
			} 
			if (x1 == x2) {
				return 0;
			} 
			return 1;
		});
		return this;
	}
}
#endregion

/// <summary>
/// Event name strings for MessageManager. This view listens for FormationFightersRefresh to redraw
/// its own slots.
/// </summary>
public static class GameEvent{
	public static string OnCreateRole = "GameEvent_OnCreateRole"; //创建角色完成
	public static string OnEnterGame = "GameEvent_OnEnterGame"; //成功登陆游戏后
	public static string OnRoleLevelUp = "GameEvent_OnRoleLevelUp"; //角色等级提升事件
	public static string FormationFightersRefresh = "GameEvent_FormationFightersRefresh"; //阵型信息更新
    public static string FormationViewChangePosition = "GameEvent_FormationViewChangePosition";
}
