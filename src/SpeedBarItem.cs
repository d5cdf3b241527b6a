/*
 * Speed bar marker for one fighter: Init caches child parts and sets avatar and camp color, moves
 * tween the anchored position, and named DOAnmBase animations play on arrival, on moves and on
 * damage.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SpeedBarItem : MonoBehaviour
{
	protected Image logo;
	protected Image colorImg;

	protected FighterData data;
	protected RectTransform positionRoot;
	protected Transform root;
	protected Transform shakeRoot;
	protected Canvas canvas;
	protected GameObject ondamage;
	/// <summary>
	/// Horizontal offset added to every target position in MoveTo.
	/// </summary>
	public int delta;

	public virtual void Init(FighterData data)
	{
		this.data = data;

		positionRoot = GetComponent<RectTransform>();
		root = transform.Find("Root");
		shakeRoot = root.Find("MoveRoot");
		canvas = GetComponent<Canvas>();

		logo = shakeRoot.FindImage("Mask/Logo");
		var _logo = game.TableManager.GetXqHeroRoleData(data.data.configId);
		logo.SetSprite("atlas_hero_head_icon",_logo.avatar);

		colorImg = shakeRoot.FindImage("Bg");
		// Camp 0 gets white, any other camp red.
		colorImg.color = data.camp == 0 ? Color.white : Color.red;
		
		ondamage = transform.Find("OnDamage").gameObject;
	}

	public virtual void OnArrive()
	{
		var anms = transform.GetComponents<DOAnmBase>();
		foreach (var anm in anms)
		{
			if (anm.animName == "Arrive")
				anm.DO();
		}
	}

	public virtual void MoveToWithReason(Vector3 pos, int reason, float time) {
		MoveTo(pos, time);
		// Reason 0 is a plain move; reason 1 also replays the hit effect, and any nonzero reason
		// plays the animation named "Move" plus the reason and adds time + 0.1 seconds of pending
		// wait to the fight state machine.
		if (reason == 0) return;
		
		if (reason == 1)
		{
			//受击
			ondamage.SetActive(false);
			// Switching off then on restarts the effect even if it is still showing.
			ondamage.SetActive(true);
		}
		var anms = root.GetComponents<DOAnmBase>();
		foreach (var anm in anms)
		{
			if (anm.animName == "Move" + reason)
				anm.DO();
		}
		
		FightScene.instance.fsm.pending.AddPending(time + 0.1f);
	}

	public virtual void MoveTo(Vector3 pos, float time=0.3f)
	{
		if (time == 0) {
			positionRoot.anchoredPosition = pos + new Vector3(delta, 0);
			return;
		}
		
		positionRoot.DOAnchorPos3D(pos + new Vector3(delta, 0), time);
	}
	
	public virtual void OnDead(bool isDead)
	{
		gameObject.SetActive(!isDead);
		
	}

	public virtual void OnDamage(FightDamage damage)
	{
		// Only negative values count as hits; zero and positive values do nothing.
		if (damage.value >= 0)
			return;
		ondamage.SetActive(false);
		ondamage.SetActive(true);
		root.localPosition = Vector3.zero;
		var anms = root.GetComponentsInChildren<DOAnmBase>();
		foreach (var anm in anms)
		{
			if (anm.animName == "Damage")
				anm.DO();
		}
	}

	private void Update()
	{
		// Lower markers sort above higher ones: y = -5.5 gives sorting order 55.
		var sort = (int) (-positionRoot.anchoredPosition.y * 10);
		canvas.sortingOrder = sort;
	}
}
