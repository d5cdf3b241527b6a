/*
 * Supplies the effect-animation system with positions, targets, masks, effect objects, audio and
 * camera hooks for the pray scene. The scene calls InitPraySceneComp to bind itself and look up
 * the camp and scene centre transforms, then Init to collect masks, then AddPrayCard for each
 * card. AddPrayCard attaches an EffectAnimTarget to the card and records it by card index. Effect
 * queries resolve attacker and defender through that index table, and most position cases fall
 * back to the scene centre. Camera calls go through the scene's prayCam, so InitPraySceneComp must
 * run before them.
 */
using game;
using System.Collections.Generic;
using UnityEngine;

public class PrayAnimProvider : MonoBehaviour , IPraySceneComp, IEffectAnimProvider
{
    private bool _isInit;

    public bool isInit
    {
        get
        {
            return _isInit;
        }

        protected set
        {
            _isInit = value;
        }
    }

    protected PrayScene scene;

    /// <summary>
    /// Keyed by GameObject name and filled only by InitMasks, so lookups return null until Init has
    /// run.
    /// </summary>
    protected Dictionary<string, IEffectAnimMask> masks = new Dictionary<string, IEffectAnimMask> ();

    public Dictionary<int, IEffectAnimTarget> targetDic = new Dictionary<int, IEffectAnimTarget> ();

    /// <summary>
    /// Holds every target ever added, in order; a repeated card index overwrites its dictionary
    /// entry but leaves both targets in this list.
    /// </summary>
    private List<IEffectAnimTarget> allTargets = new List<IEffectAnimTarget> ();

    private Dictionary<int, Transform> campRoot = new Dictionary<int, Transform> ();

    private Dictionary<int, Transform> campCenter = new Dictionary<int, Transform> ();

    private Transform sceneCenter;

    public void InitPraySceneComp (PrayScene scene)
    {
        this.scene = scene;
        isInit = true;
        targetDic = new Dictionary<int, IEffectAnimTarget> ();

        // Only camps 0 and 1 get a centre, which GetTargetBaseStationPosition relies on.
        campCenter [0] = transform.Find ("CardCenter0");
        campCenter [1] = transform.Find ("CardCenter1");
        sceneCenter = transform.Find ("Center");
    }
    private void InitMasks ()
    {
        // Passing true includes inactive masks; masks that share a name overwrite one another, and
        // the one found later wins.
        foreach (IEffectAnimMask mask in PrayScene.instance.transform.Find ("Scene/Masks").GetComponentsInChildren<IEffectAnimMask> (true)) {
            var go = mask as Component;
            masks [go.gameObject.name] = mask;
        }
    }
    public void Init ()
    {
        InitMasks ();
    }

    public void OnPraySceneAllCompsInitFinish()
    {
    }

    public void Dispose ()
    {
    }

    public void DisposePraySceneComp ()
    {
    }

    public virtual void AddPrayCard (PrayCard item)
    {
        var target = item.gameObject.AddComponent<EffectAnimTarget> ();
        // Places the move root at local (1000, 1000, 1000) and puts every card in camp 0.
        target.GetEffectAnimMoveRoot ().localPosition = Vector3.one * 1000;
        target.SetCamp (0);
        targetDic [item.index] = target;
        allTargets.Add (target);
    }
    public void ClearCard ()
    {
        targetDic.Clear ();
        allTargets.Clear ();
    }
    public int EachCampFighterCount ()
    {
        return 10;
    }

    public float GetCameraDefScale ()
    {
        return 3.75f;
    }

    public Transform GetCameraMoveRoot ()
    {
        return scene.prayCam.GetMoveRoot ();
    }

    public Transform GetCameraShakeRoot ()
    {
        return scene.prayCam.GetShakeRoot ();
    }

    public GameObject GetEffect (Transform root, string name)
    {
     
        // For example, name "hit" loads "effect/hit.prefab" under root.
        return ResourcesManager.CreateGameObject ("effect/" + name + ".prefab", root, false);
    }

    public IEffectAnimMask GetEffectAnimMask (string key)
    {
   
        if (masks.ContainsKey (key)) {
            return masks [key];
        }
        return null;
    }

    public float GetGlobalTimeScale ()
    {
        return 1f;
    }

    public IEffectAnimTarget GetTarget (int campId, int index)
    {
        
        // Lookup uses only the card index, campId is not consulted, and a missing index yields
        // null.
        if (targetDic.ContainsKey (index)) {
            return targetDic [index];
        }
        return null;
    }

    public Vector3 GetTargetBaseStationPosition (EffectAinm.EffectPosition target, EffectAnimTargetArg arg)
    {
        var attacker = GetTarget (arg.attackerCampId, arg.attackerInCampIndex);
        var beAttacker = GetTarget (arg.beAttackCampId, arg.beAttackInCampIndex);
        // These lookups run before the switch, so a camp id other than 0 or 1 throws
        // KeyNotFoundException even for the scene-centre cases.
        var attackerCamp = campCenter [arg.attackerCampId];
        var beAttackerCamp = campCenter [arg.beAttackCampId];
        switch (target) {
        case EffectAinm.EffectPosition.None:
            return sceneCenter.position;
        case EffectAinm.EffectPosition.AttackerPosition:
            // A missing attacker or defender index leaves that target null, and these calls then
            // throw.
            return attacker.GetBaseStationPosition ();
        case EffectAinm.EffectPosition.AttackerCampCenter:
            return attackerCamp.position;
        case EffectAinm.EffectPosition.BeAttackerPosition:
            return beAttacker.GetBaseStationPosition ();
        case EffectAinm.EffectPosition.BeAttackerCampCenter:
            return beAttackerCamp.position;
        case EffectAinm.EffectPosition.SceneCenter:
            return sceneCenter.position;
        case EffectAinm.EffectPosition.AttackerHitPoint:
            return attacker.GetEffectAnimHitPoint ();
        case EffectAinm.EffectPosition.BeAttackerHitPoint:
            return beAttacker.GetEffectAnimHitPoint ();
        default:
            return sceneCenter.position;
        }
    }

    public IEnumerable<IEffectAnimTarget> GetTargets (EffectAinm.EffectTarget target, EffectAnimTargetArg arg)
    {

        var attacker = GetTarget (arg.attackerCampId, arg.attackerInCampIndex);
        var beAttacker = GetTarget (arg.beAttackCampId, arg.beAttackInCampIndex);
        switch (target) {
        case EffectAinm.EffectTarget.None:
            return new List<IEffectAnimTarget> ();
        case EffectAinm.EffectTarget.Attacker:
            return new List<IEffectAnimTarget> () { attacker };
        case EffectAinm.EffectTarget.AttackerCampFighters:
            // Both camp cases return the live Values view of targetDic rather than a copy.
            return targetDic.Values;
        case EffectAinm.EffectTarget.BeAttacker:
            return new List<IEffectAnimTarget> () { beAttacker };
        case EffectAinm.EffectTarget.BeAttackerCampFighters:
            return targetDic.Values;
        case EffectAinm.EffectTarget.AllFighters:
            // Returns the internal list itself, so callers see later additions and clears.
            return allTargets;
        default:
            return new List<IEffectAnimTarget> ();
        }
    }
    /// <summary>
    /// This overload does nothing; only the overload taking a GameObject plays sound.
    /// </summary>
    public void PlayAudio (EffectAinm.AudioClipType type, string path, float power)
    {
    }

    public void SetCameraScale (float res)
    {
        scene.prayCam.SetScale (res, 0);
    }

    public void SetPostProcess (EffectAnimPostProcessArg arg)
    {  

    }

    public void PlayAudio (GameObject go, EffectAinm.AudioClipType type, string path, float power)
    {
        // Builds "audio/<type name>/<path>"; go is not used.
        var str = "audio/" + type.ToString () + "/" + path;
        XSoundManager.instance.effectPlayer.Play (str, power, 0);
    }
}
