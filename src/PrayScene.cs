/*
 * Runs a draw-results scene. InitScene finds the card roots and registers the camera and animation
 * components. SetItems builds one card view per drawn result and starts a PrayCardEffectProcedure
 * with one quality value per card, and the flip methods then drive that procedure by card index.
 * Registered components share the comps dictionary, and Update polls it until every component
 * reports isInit, then notifies them all once. InitScene must run before SetItems, and SetItems
 * must run before any flip.
 */
using DG.Tweening;
using FairyGUI;
using game;
using game.proto;
using game.tab;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PrayScene : MonoBehaviour {
	private static PrayScene _instance;

	public static PrayScene instance
	{
		get { return _instance; }
		protected set { _instance = value; }
	}

	private bool _isInit;

	public bool isInit
	{
		get { return _isInit; }
		protected set { _isInit = value; }
	}

	private PrayAnimProvider _animProvider;

	public PrayAnimProvider animProvider
	{
		get { return _animProvider; }
		protected set { _animProvider = value; }
	}

	private PrayCamera _prayCam;

	public PrayCamera prayCam
	{
		get { return _prayCam; }
		protected set { _prayCam = value; }
	}

	private PraySceneUIRoot _uiRoot;

	public PraySceneUIRoot uiRoot
	{
		get { return _uiRoot; }
		protected set { _uiRoot = value; }
	}

	private Transform _onePrayRoot;

	public Transform onePrayRoot
	{
		get { return _onePrayRoot; }
		protected set { _onePrayRoot = value; }
	}

	private Transform _tenPrayRoot;

	public Transform tenPrayRoot
	{
		get { return _tenPrayRoot; }
		protected set { _tenPrayRoot = value; }
	}

	private void Awake()
	{
		instance = this;
		// Paired with PendingFGUI(-1) in OnDestroy, so each scene adds one to the pending count
		// for its lifetime.
		UIManager.instance.PendingFGUI(1);
	}

	public Action UpdateView;

	/// <summary>
	/// Keyed by type name, so registering a second component of the same type replaces the first in
	/// the init and dispose loops.
	/// </summary>
	protected Dictionary<string, IPraySceneComp> comps = new Dictionary<string, IPraySceneComp>();

	public List<PrayCard> prayCards = new List<PrayCard>();

	public virtual void InitData()
	{

	}

	public virtual void InitScene()
	{
		Transform cards = transform.Find("Scene").Find("Cards");
		onePrayRoot = cards.Find("OnePray");
		tenPrayRoot = cards.Find("TenPray");

		prayCam = AddPraySceneComp<PrayCamera>(transform.Find("Camera"));
		animProvider = AddPraySceneComp<PrayAnimProvider>(cards);

		EffectAnimManager.SetProvider(animProvider);
	}

	private List<PrayDrawStruct> items;
	private List<int> cardsQuality;
	public virtual void InitUI()
	{
		var res = ResourcesManager.CreateGameObject("prefab/pray/PraySceneUI.prefab", null, false);
		uiRoot = res.AddComponent<PraySceneUIRoot>();
		uiRoot.SetPrayCount(items.Count);
		comps[typeof(PraySceneUIRoot).Name] = uiRoot;
	}

	public void SetItems(List<PrayDrawStruct> res)
	{
		// Cards are built from the list GetValuesRandom returns, not from res directly, so items,
		// prayCards and cardsQuality all follow that returned order.
		var temp = XCollections.GetValuesRandom(res, res.Count, false);
		if (temp.Count == 0)
		{
			InitUI();
		}

		if (temp.Count == 0)
		{
			startAnimCount = 1;
		}
		else
		{
			startAnimCount = 0;
		}
		items = temp;
        prayCards = new List<PrayCard>();
		for (int i = 0; i < temp.Count; i++)
		{
			// A single result goes under OnePray; otherwise card i goes under the TenPray child
			// named by its index, for example "3" for the fourth card.
			Transform root = temp.Count == 1 ? onePrayRoot : tenPrayRoot.Find(i.ToString());

			var cardView = PrayUtil.CreatePrayCardView(temp[i], root, i);

            prayCards.Add(cardView);
			animProvider.AddPrayCard(cardView);
		}

		cardsQuality = new List<int>();
		for (int i = 0; i < temp.Count; i++)
		{
			XQItemBean data;
			int id = 0;
			if (temp[i].heroId == 0)
			{
				data = TableManager.GetXQItemData(temp[i].itemId);
				id = temp[i].itemId;
			}
			else
			{
				data = TableManager.GetXQItemData(temp[i].heroId);
				id = temp[i].heroId;
			}

			// Heroes (type 4) take their hero quality, equipment (type 3) its grade and any other
			// item its own quality, so index i of cardsQuality matches prayCards[i].
			if (data.type == 4)
			{
                cardsQuality.Add(TableManager.GetXqHeroRoleData(id).quality);
			}
			else if(data.type == 3)
			{
                cardsQuality.Add(TableManager.GetXQEquipData(id).grade);
			}
			else
			{
				cardsQuality.Add(data.quality);
			}

		}

        prayCardEffectProcedure = gameObject.AddComponent<PrayCardEffectProcedure>();
        prayCardEffectProcedure.SetPrayCards(cardsQuality,prayCards);
        prayCardEffectProcedure.CardStart();
	}

	/// <summary>
	/// Reuses a component already on root rather than adding a second one, registers it and calls
	/// InitPraySceneComp at once; CheckInitFinish then polls its isInit every frame.
	/// </summary>
	protected virtual T AddPraySceneComp<T>(Transform root) where T : MonoBehaviour, IPraySceneComp
	{
		var comp = root.GetComponent<T>();
		if (comp == null)
		{
			comp = root.gameObject.AddComponent<T>();
		}

		comps[typeof(T).Name] = comp;

		comp.InitPraySceneComp(this);

		return comp;
	}

	private void Update()
	{
		CheckInitFinish();
	}

	protected virtual void CheckInitFinish()
	{
		if (isInit)
		{
			return;
		}
		// An empty dictionary would pass the loop below, so this keeps the scene from counting as
		// initialised before InitScene registers anything.
		if (comps.Count == 0)
		{
			return;
		}
		foreach (var item in comps.Values)
		{
			if (!item.isInit)
			{
				return;
			}
		}
		// Set before notifying, so OnAllCompInitFinish runs only once.
		isInit = true;

		OnAllCompInitFinish();
	}

	protected virtual void OnAllCompInitFinish()
	{
		foreach (var item in comps.Values)
		{
			item.OnPraySceneAllCompsInitFinish();
		}
	}

	protected virtual void DisposeGame()
	{
		foreach (var item in comps.Values)
		{
			item.DisposePraySceneComp();
		}
		UpdateView?.Invoke();

		// Destroying the object triggers OnDestroy, which releases the pending-FGUI count.
		Destroy(gameObject);
	}

	private PrayCardEffectProcedure prayCardEffectProcedure;

	public void ClearCard()
	{
		// Without InitScene nothing has been built, so there is nothing to clear.
		if (animProvider == null)
			return;
		animProvider.ClearCard();
		foreach(var item in prayCards){
            UnityEngine.Object.DestroyImmediate(item.gameObject);
		}
		if (comps.ContainsKey(typeof(PraySceneUIRoot).Name))
		{
			comps[typeof(PraySceneUIRoot).Name].DisposePraySceneComp();
		}
	}

	public virtual void Close()
	{
		DisposeGame();

	}

	public void FlipAllCard()
	{
		StartCoroutine(FlipCardCoroutine());
	}

	private IEnumerator FlipCardCoroutine()
	{
		for (int i = 0; i < cardsQuality.Count; i++)
		{
			// The wait comes before each flip, so ten cards open one after another over about one
			// second.
			yield return new WaitForSeconds(0.1f);

			prayCardEffectProcedure.CardClick(i, cardsQuality[i]);
		}
	}

	public void FlipCardByIndex(int index)
	{
        // Counts flips still animating: two clicks raise it to 2, and only the second AnimEnd
        // brings it back to 0 and reaches ChechShowAgainBtn.
        startAnimCount++;
		prayCardEffectProcedure.CardClick(index, cardsQuality[index]);
	}

	public void AnimEnd()
	{
		startAnimCount--;
		if (startAnimCount <= 0)
		{
			uiRoot.ChechShowAgainBtn();
		}
	}

	private int startAnimCount = 0;
	private void OnDestroy()
	{
		UIManager.instance.PendingFGUI(-1);
		FakeFight.Play(null);
	}
}

public class PraySceneArg
{
	public int type;
}
