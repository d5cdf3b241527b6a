/*
 * Bridges the fight scene to the effect-animation system. It registers each fighter view as an
 * effect target, indexed by camp and by position within the camp. It then answers effect queries
 * for targets, anchor positions, masks, camera roots, effect objects and audio. InitFightSceneComp
 * must run first: it stores the scene, creates the camp 0 and camp 1 target tables, finds both
 * camp centers and subscribes to "OnAddFighterView". Each of those broadcasts then adds an
 * EffectAnimTarget to the fighter and records it in targetDic and allTargets. Init collects masks
 * separately, and DisposeFightSceneComp unsubscribes without clearing the tables.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FightAnimProvider : MonoBehaviour, IFightSceneComp, IEffectAnimProvider
{
    #region 属性
    private bool _isInit = false;
    public bool isInit
    {
        protected set
        {
            _isInit = value;
        }
        get
        {
            return _isInit;
        }
    }
    #endregion
    #region 字段
    protected FightScene scene;
    /// <summary>
    /// Keyed by the mask game object's name; filled by InitMasks and read by GetEffectAnimMask.
    /// </summary>
    protected Dictionary<string, IEffectAnimMask> masks = new Dictionary<string, IEffectAnimMask>();
    /// <summary>
    /// Outer key is camp id, inner key is the fighter's position index in that camp; a later
    /// fighter at the same camp and index replaces the earlier entry.
    /// </summary>
    public Dictionary<int, Dictionary<int, IEffectAnimTarget>> targetDic = new Dictionary<int, Dictionary<int, IEffectAnimTarget>>();
    /// <summary>
    /// Every target in the order it was added; an entry replaced in targetDic still stays in this
    /// list.
    /// </summary>
    private List<IEffectAnimTarget> allTargets = new List<IEffectAnimTarget>();
    private Dictionary<int, Transform> campRoot = new Dictionary<int, Transform>();
    private Dictionary<int, Transform> campCenter = new Dictionary<int, Transform>();
    private Transform sceneCenter;
    #endregion
    #region 接口实现
    public void InitFightSceneComp(FightScene scene)
    {
        this.scene = scene;
        isInit = true;

        // Only camps 0 and 1 get tables, so fighters must belong to one of them, because
        // OnAddFighterView indexes targetDic by camp without a check.
        targetDic[0] = new Dictionary<int, IEffectAnimTarget>();
        targetDic[1] = new Dictionary<int, IEffectAnimTarget>();

        // Expects children at Camp0/Center and Camp1/Center; if one is missing, Find stores null
        // and the camp-center cases of GetTargetBaseStationPosition cannot read its position.
        campCenter[0] = transform.Find("Camp0/Center");
        campCenter[1] = transform.Find("Camp1/Center");
        sceneCenter = this.transform;

        AddListeners();
    }
    private void InitMasks()
    {
        // Passing true also finds inactive masks; if two masks share a name, the one found later
        // overwrites the earlier one.
        foreach (var item in FightScene.instance.transform.Find("Scene/Masks").GetComponentsInChildren<IEffectAnimMask>(true))
        {
            Component c = item as Component;
            masks[c.gameObject.name] = item;
        }
    }
    public void Init()
    {
        // Needs FightScene.instance to exist with a Scene/Masks child, so it must be called after
        // the scene object is built.
        InitMasks();
    }
    public void OnFightSceneAllCompsInitFinish()
    {
       
    }
    public void Dispose()
    {
    }

    public void DisposeFightSceneComp()
    {
        RemoveListeners();
    }
    #endregion
    #region 方法
    protected virtual void RemoveListeners()
    {
        FightMessageManager.RemoveListener<Fighter>("OnAddFighterView", OnAddFighterView);
    }

    protected virtual void AddListeners()
    {
        FightMessageManager.AddListener<Fighter>("OnAddFighterView", OnAddFighterView);
    }

    protected virtual void OnAddFighterView(Fighter item)
    {
        // Each call adds a new component to the fighter, so broadcasting the same fighter twice
        // gives it two targets and two entries in allTargets.
        var target = item.gameObject.AddComponent<EffectAnimTarget>();
        target.SetCamp(item.data.camp);
        targetDic[item.data.camp][item.data.GetPositionIndex()] = target;
        allTargets.Add(target);
    }
    #endregion

    #region IEffectAnimProvider实现
    public int EachCampFighterCount()
    {
        return 6;
    }

    public float GetCameraDefScale()
    {
       return  3.75f;
    }

    public Transform GetCameraMoveRoot()
    {
        return scene.fightCam.GetMoveRoot();
    }

    public Transform GetCameraShakeRoot()
    {
        return scene.fightCam.GetShakeRoot();
    }

    public GameObject GetEffect(Transform root, string name)
    {
        var go = ResourcesManager.CreateGameObject("effect/" + name + ".prefab", root);
        return go;
    }

    /// <summary>
    /// An unknown key yields null instead of throwing.
    /// </summary>
    public IEffectAnimMask GetEffectAnimMask(string key)
    {
        return masks.ContainsKey(key) ? masks[key] : null;
    }

    public float GetGlobalTimeScale()
    {
        return scene.GetGameSpeed();
    }

    /// <summary>
    /// Logs an error and returns null for an unknown camp or index, so callers can receive null
    /// targets.
    /// </summary>
    public IEffectAnimTarget GetTarget(int campId, int index)
    {
        if (!targetDic.ContainsKey(campId))
        {
            Debug.LogError("阵营不存在" + campId);
            return null;
        }

        if (!targetDic[campId].ContainsKey(index))
        {
            Debug.LogError("索引不存在不存在" + index);
            return null;
        }
        return targetDic[campId][index];
    }

    public Vector3 GetTargetBaseStationPosition(EffectAinm.EffectPosition target, EffectAnimTargetArg arg)
    {
        // Both lookups run before the switch whatever the case, so a missing fighter logs an error
        // even for None or SceneCenter; the campCenter reads throw KeyNotFoundException for camp
        // ids other than 0 and 1.
        var attacker = GetTarget(arg.attackerCampId, arg.attackerInCampIndex);
        var beAttacker = GetTarget(arg.beAttackCampId, arg.beAttackInCampIndex);
        var attackerCampCenter = campCenter[arg.attackerCampId];
        var beAttackerCampCenter = campCenter[arg.beAttackCampId];

        // For example, BeAttackerHitPoint with beAttackCampId 1 and beAttackInCampIndex 3 returns
        // the hit point of targetDic[1][3]; None and unmatched values fall back to this
        // transform's position.
        switch (target)
        {
            case EffectAinm.EffectPosition.None:
                return sceneCenter.position;
            case EffectAinm.EffectPosition.AttackerPosition:
                return attacker.GetBaseStationPosition();
            case EffectAinm.EffectPosition.AttackerCampCenter:
                return attackerCampCenter.position;

            case EffectAinm.EffectPosition.BeAttackerPosition:
                return beAttacker.GetBaseStationPosition();
            case EffectAinm.EffectPosition.BeAttackerCampCenter:
                return beAttackerCampCenter.position;

            case EffectAinm.EffectPosition.SceneCenter:
                return sceneCenter.position;

            case EffectAinm.EffectPosition.AttackerHitPoint:
                return attacker.GetEffectAnimHitPoint();
            case EffectAinm.EffectPosition.BeAttackerHitPoint:
                return beAttacker.GetEffectAnimHitPoint();
        }

        return sceneCenter.position;
    }

    public IEnumerable<IEffectAnimTarget> GetTargets(EffectAinm.EffectTarget target, EffectAnimTargetArg arg)
    {
        var attacker = GetTarget(arg.attackerCampId, arg.attackerInCampIndex);
        var beAttacker = GetTarget(arg.beAttackCampId, arg.beAttackInCampIndex);

        switch (target)
        {
            case EffectAinm.EffectTarget.None:                
                return new List<IEffectAnimTarget>();
            case EffectAinm.EffectTarget.Attacker:                
                return new List<IEffectAnimTarget>() { attacker};
            case EffectAinm.EffectTarget.AttackerCampFighters:               
                // Returns the live Values view rather than a copy, so fighters registered later
                // show up in it; AllFighters likewise returns the allTargets list itself.
                return targetDic[arg.attackerCampId].Values;
            case EffectAinm.EffectTarget.BeAttacker:               
                return new List<IEffectAnimTarget>() { beAttacker };
            case EffectAinm.EffectTarget.BeAttackerCampFighters:          
                return targetDic[arg.beAttackCampId].Values;
            case EffectAinm.EffectTarget.AllFighters:               
                return allTargets;
        }

        return new List<IEffectAnimTarget>();
    }

    public void PlayAudio(GameObject go,EffectAinm.AudioClipType type,string path,float power)
    {
        // Builds the resource name as audio/<enum name>/<path>, for example audio/<type>/hit01 for
        // a path of hit01.
        string name =  "audio/" + type.ToString() + "/" + path;
        XSoundManager.instance.effectPlayer.Play(name,power);
    }

    public void SetCameraScale(float res)
    {
      scene.fightCam.SetScale(res,0);
    }

    public void SetPostProcess(EffectAnimPostProcessArg arg)
    {
       
    }
    #endregion
}
