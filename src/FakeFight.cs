/*
 * Builds a standalone fight scene whose camera output is shown in a UI loader. Play stores the
 * loader and returns early unless formation 1 has at least one hero that NewHeroDB can find. It
 * then replaces any live scene, instantiates the scene prefab, adds this component, and calls Init
 * followed by SetArg. AddFighter later clones the hidden template fighter into the camp slots that
 * Init prepares.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

public class FakeFight : MonoBehaviour
{
	public static FakeFight instance { get; private set; }

	public FakeFightCamera fightCamera { get; private set; }

	public Transform fightersRoot { get; protected set; }

	public Dictionary<int, Transform> campsCenter { get; protected set; } = new Dictionary<int, Transform>();

	public Transform effectRoot { get; protected set; }

	public AudioSource effectAudioSource { get; private set; }

	public FakeFightHud hud { get; private set; }

	public static void Play(object arg)
	{
		// A null argument keeps the loader from the previous call, so Play(null) replays into the
		// same loader.
		if (arg != null)
		{
			FakeFight.loader = arg;
		}
		if (FakeFight.loader == null)
		{
			return;
		}
		if (FakeFight.instance != null)
		{
			FakeFight.Close();
		}
		FormationInfo formationInfo = FormationManager.instance.GetFormationInfo(1);
		if (formationInfo.datas.Count == 0)
		{
			return;
		}
		int num = 0;
		// Counts the formation entries whose uid resolves to a hero; if none do, no scene is
		// created.
		foreach (FormationItemData formationItemData in formationInfo.datas)
		{
			if (game.DB.NewHeroDB.GetHero(formationItemData.uid) != null)
			{
				num++;
			}
		}
		if (num == 0)
		{
			return;
		}
		// AddComponent runs Awake immediately, so instance already points at the new scene before
		// Init runs.
		FakeFight fakeFight = ResourcesManager.CreateGameObject("prefab/fight/FightScene.prefab", null, false).AddComponent<FakeFight>();
		// The fighter prefab is kept inactive and serves as the template that AddFighter clones.
		fakeFight.testFighter = ResourcesManager.CreateGameObject("prefab/fight/XFighter.prefab", fakeFight.transform, false);
		fakeFight.testFighter.SetActive(false);
		fakeFight.Init();
		fakeFight.SetArg();
	}

	public static void Close()
	{
		if (FakeFight.instance != null)
		{
			UnityEngine.Object.Destroy(FakeFight.instance.gameObject);
		}
	}

	private void Awake()
	{
		FakeFight.instance = this;
	}

	public virtual void Init()
	{
		this.fakeFighters[0] = new Dictionary<int, FakeFighter>();
		this.fakeFighters[1] = new Dictionary<int, FakeFighter>();
		this.allTargets[0] = new Dictionary<int, IEffectAnimTarget>();
		this.allTargets[1] = new Dictionary<int, IEffectAnimTarget>();
		Transform transform = base.transform.Find("Scene");
		this.fightCamera = base.transform.Find("FightCamera").gameObject.AddComponent<FakeFightCamera>();
		this.fightCamera.Cam.gameObject.AddComponent<EffectAinmPostProcessTarget>();
		this.fightersRoot = transform.Find("Fighters");
		// Camps 0 and 1 are the only camps set up here, and the fighter and target tables use the
		// same keys.
		this.campsCenter[0] = this.fightersRoot.Find("Camp0/Center");
		this.campsCenter[1] = this.fightersRoot.Find("Camp1/Center");
		this.effectAudioSource = base.gameObject.AddComponent<AudioSource>();
		this.InitMasks();
		EffectAnimPlayer.Init();
		EffectAnimManager.SetProvider(new FakeFightAnimProvider());
		this.HideBg();
		this.hud = base.transform.Find("Scene/HudRoot").gameObject.AddComponent<FakeFightHud>();
		base.gameObject.AddComponent<FakeFightFsm>();
	}

	private void HideBg()
	{
		base.transform.Find("Scene/UI").gameObject.SetActive(false);
	}

	/// <summary>
	/// This must run after Init because it reads the camera's render texture; with no loader the
	/// whole scene is destroyed.
	/// </summary>
	public virtual void SetArg()
	{
		if (FakeFight.loader == null)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		if (FakeFight.loader is GLoader)
		{
			(FakeFight.loader as GLoader).texture = new NTexture(this.fightCamera.Cam.targetTexture);
		}
	}

	private void InitMasks()
	{
		// Includes inactive masks and keys them by GameObject name, so a later mask with a
		// duplicate name replaces the earlier one.
		foreach (IEffectAnimMask effectAnimMask in base.transform.Find("Scene/Masks").GetComponentsInChildren<IEffectAnimMask>(true))
		{
			Component component = effectAnimMask as Component;
			this.masks[component.gameObject.name] = effectAnimMask;
		}
	}

	/// <summary>
	/// Expects Init to have run and campId to be 0 or 1, since any other camp throws on the table
	/// lookup. The slot is found by path: camp 1, index 3 reads Camp1/3.
	/// </summary>
	public void AddFighter(int campId, int indexid, int heroId, int level)
	{
		Transform parent = this.fightersRoot.Find(string.Concat(new object[]
		{
			"Camp",
			campId,
			"/",
			indexid.ToString()
		}));
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.testFighter, parent, false);
		gameObject.SetActive(true);
		gameObject.transform.localPosition = Vector3.zero;
		EffectAnimTarget effectAnimTarget = gameObject.AddComponent<EffectAnimTarget>();
		effectAnimTarget.SetCamp(campId);
		FakeFighter fakeFighter = gameObject.AddComponent<FakeFighter>();
		fakeFighter.Init(campId, indexid, heroId, level);
		this.fakeFighters[campId][indexid] = fakeFighter;
		this.allTargets[campId][indexid] = effectAnimTarget;
		// The flat key packs camp and slot together: camp 1, index 2 gives 8. Keys stay distinct
		// only while index is below 6.
		this.fighters[campId * 6 + indexid] = effectAnimTarget;
	}

	/// <summary>
	/// Throws for a camp not created in Init, whereas GetTarget returns null in that case.
	/// </summary>
	public List<IEffectAnimTarget> GetTargets(int camp)
	{
		return new List<IEffectAnimTarget>(this.allTargets[camp].Values);
	}

	public IEffectAnimTarget GetTarget(int campId, int index)
	{
		if (!this.allTargets.ContainsKey(campId))
		{
			return null;
		}
		if (!this.allTargets[campId].ContainsKey(index))
		{
			return null;
		}
		return this.allTargets[campId][index];
	}

	/// <summary>
	/// Returns a new list, so callers can change it without touching the tables.
	/// </summary>
	public List<IEffectAnimTarget> GetAllFighters()
	{
		List<IEffectAnimTarget> list = new List<IEffectAnimTarget>();
		foreach (Dictionary<int, IEffectAnimTarget> dictionary in this.allTargets.Values)
		{
			using (Dictionary<int, IEffectAnimTarget>.Enumerator enumerator = dictionary.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					KeyValuePair<int, IEffectAnimTarget> keyValuePair = enumerator.Current;
					list.Add(keyValuePair.Value);
				}
			}
		}
		return list;
	}

	public Dictionary<int, Dictionary<int, IEffectAnimTarget>> allTargets = new Dictionary<int, Dictionary<int, IEffectAnimTarget>>();

	public Dictionary<int, Dictionary<int, FakeFighter>> fakeFighters = new Dictionary<int, Dictionary<int, FakeFighter>>();

	private Dictionary<int, IEffectAnimTarget> fighters = new Dictionary<int, IEffectAnimTarget>();

	/// <summary>
	/// Inactive template fighter created in Play and cloned by AddFighter.
	/// </summary>
	public GameObject testFighter;

	public Dictionary<string, IEffectAnimMask> masks = new Dictionary<string, IEffectAnimMask>();

	private static object loader;
}
