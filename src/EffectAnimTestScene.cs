/*
 * Builds a test scene for effect animations. EffectAnimTestSceneRoot instantiates a scene prefab,
 * adds EffectAnimTestScene, gives it the fighter prefab and then calls Init. Init finds the
 * camera, the fighters root, both camp centers and the masks, spawns fighter copies into six slots
 * per camp, and only then initializes EffectAnimPlayer and registers TestEffectAnimPovider. The
 * provider reads everything through the static instance, which Awake sets when the component is
 * added. testFighter must be assigned before Init runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class EffectAnimTestScene : MonoBehaviour
{    
    private static EffectAnimTestScene _instance = null;
    public static EffectAnimTestScene instance {
        private set{
            _instance = value;
        }
        get{
            return _instance;
        }
    }

    private TestFightCamera _fightCamera = null;
    public TestFightCamera fightCamera{
        private set{
            _fightCamera = value;
        }
        get{
            return _fightCamera;
        }
    }
    
    Transform _fightersRoot = null;
    public Transform fightersRoot{
        protected set{
            _fightersRoot = value;
        }
        get{
            return _fightersRoot;
        }
    }
    
    /// <summary>
    /// Keys are camp ids 0 and 1, filled by Init from "Camp0/Center" and "Camp1/Center".
    /// </summary>
    private Dictionary<int, Transform> _campsCenter = new Dictionary<int, Transform>();
    public Dictionary<int, Transform> campsCenter{
        protected set{
            _campsCenter = value;
        }
        get{
            return _campsCenter;
        }
    }
    
    private Transform _effectRoot = null;
    public Transform effectRoot{
        protected set{
            _effectRoot = value;
        }
        get{
            return _effectRoot;
        }
    }

    private AudioSource _effectAudioSource = null;
    public AudioSource effectAudioSource{
        private set{
            _effectAudioSource = value;
        }
        get{
            return _effectAudioSource;
        }
    }

    void Awake(){
        instance = this;
    }

    /// <summary>
    /// Maps camp id to that camp's fighters in slot order, so list index equals slot number when
    /// start is 0.
    /// </summary>
    public Dictionary<int, List<IEffectAnimTarget> > allTargets = new Dictionary<int, List<IEffectAnimTarget>>();
    /// <summary>
    /// Keyed only by slot index, so the second camp's InitCampsTarget call replaces the first
    /// camp's entries for the same index.
    /// </summary>
    Dictionary<int, IEffectAnimTarget> fighters = new Dictionary<int, IEffectAnimTarget>();
    public GameObject testFighter = null;
    /// <summary>
    /// Keyed by the mask GameObject's name; a later mask with a duplicate name replaces the earlier
    /// one.
    /// </summary>
    public Dictionary<string, IEffectAnimMask> masks = new Dictionary<string,IEffectAnimMask>();

    public virtual void Init(){
        var transScene = transform.Find("Scene");
        // The camera and post-process components are added at runtime, and the provider later
        // looks them up on fightCamera.Cam.
        fightCamera = transform.Find("FightCamera").gameObject.AddComponent<TestFightCamera>();
        var effectPostProcess = fightCamera.Cam.gameObject.AddComponent<EffectAinmPostProcessTarget>();

        fightersRoot = transScene.Find("Fighters");
        
        campsCenter[0] = fightersRoot.Find("Camp0/Center");
        campsCenter[1] = fightersRoot.Find("Camp1/Center");
 
        effectAudioSource = gameObject.AddComponent<AudioSource>();
        gameObject.AddComponent<AudioListener>();

        InitMasks();
 
        // Bounds are inclusive: 0 to 5 spawns six fighters per camp, matching the provider's
        // EachCampFighterCount.
        InitCampsTarget(0, 0, 5);
        InitCampsTarget(1, 0, 5);
        // Runs after all fighters and masks exist, because provider queries resolve them through
        // this instance.
        EffectAnimPlayer.Init();
        EffectAnimManager.SetProvider(new TestEffectAnimPovider());
    }

    void InitMasks(){
        // Passing true includes inactive masks; each mask is cast to MonoBehaviour to read its
        // object name.
        foreach(var mask in transform.Find("Scene/Masks").GetComponentsInChildren<IEffectAnimMask>(true)){
            var com = mask as MonoBehaviour;
            masks[com.gameObject.name] = mask;
        }
    }

    void InitCampsTarget(int campId, int start, int end){
        List<IEffectAnimTarget> targets = new List<IEffectAnimTarget>();
        for(int i = start; i <= end; ++i){
            var trans = fightersRoot.Find($"Camp{campId}/{i}");
            var fighterInst = GameObject.Instantiate(testFighter, trans, false);
            // Resets the copy onto its slot transform's origin.
            fighterInst.transform.localPosition = Vector3.zero;
            var target = fighterInst.AddComponent<EffectAnimTarget>();
            target.SetCamp(campId);
            targets.Add(target as IEffectAnimTarget);
            fighters[i] = target as IEffectAnimTarget;
        }
        allTargets[campId] = targets;
    }

    /// <summary>
    /// Throws KeyNotFoundException for a camp id that was never initialized.
    /// </summary>
    public List<IEffectAnimTarget> GetTargets(int camp){
        return allTargets[camp];
    }

    public IEffectAnimTarget GetTarget(int campId, int index){
        // Throws for an unknown camp id or an index outside 0 to 5.
        return allTargets[campId][index];
    }

    /// <summary>
    /// Returns a new flattened list on every call, with camps in dictionary enumeration order.
    /// </summary>
    public List<IEffectAnimTarget> GetAllFighters(){
        List<IEffectAnimTarget> all = new List<IEffectAnimTarget>();
        foreach(var list in allTargets.Values){
            foreach(var fighter in list){
                all.Add(fighter);
            }
        }

        return all;
    }
}

public class EffectAnimTestSceneRoot : MonoBehaviour {
    public GameObject scene = null;
    public GameObject fighter = null;

    void Start(){
        var go = GameObject.Instantiate(scene);
        var scenes = go.AddComponent<EffectAnimTestScene>();
        scenes.testFighter = fighter;
        scenes.Init();
    }
}
