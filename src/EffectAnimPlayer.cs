/*
 * Spawns effect animation roots under one holder object created on demand, then starts them. Each
 * Play overload finds or builds an EffectAnimsRoot, gives it the target argument and, if given,
 * the config strings, then calls DoAll, so arguments are set before playback.
 */
using UnityEngine;

public class EffectAnimPlayer : MonoBehaviour
{
    static EffectAnimPlayer instance;
    /// <summary>
    /// Replaces any existing holder with a fresh one; animations already parented to the old holder
    /// are destroyed with it.
    /// </summary>
    public static void Init()
    {
        if (instance != null)
        {
            GameObject.Destroy(instance.gameObject);
        }
        instance = new GameObject("EffectAnims").AddComponent<EffectAnimPlayer>();
    }
    public static EffectAnimsRoot Play(string effectName, EffectAnimTargetArg arg)
    {
        if (instance == null)
        {
            Init();
        }

        var go = ResourcesManager.CreateGameObject("anims/" + effectName + ".prefab", instance.transform, false);
        // A missing prefab falls back to an empty root. With no animation components its total
        // time is 0, so with AutoDes left on it destroys itself 0.5 seconds later.
        if (go ==null)
        {
            Debug.LogError("Anim is none:" + effectName);
            go = CreateNone();
        }
        var animsRoot = go.GetComponent<EffectAnimsRoot>();
        animsRoot.SetArg(arg);
        animsRoot.DoAll();

        return animsRoot;
    }

    static GameObject CreateNone()
    {
        var rootGo = new GameObject("AnimRootNone");
        rootGo.AddComponent<EffectAnimsRoot>();
        return rootGo;
    }

    public static EffectAnimsRoot Play(string[] config, EffectAnimTargetArg arg)
    {
        if (instance == null)
        {
            Init();
        }
        
        // config[0] names the prefab; the whole array, that entry included, is then passed on as
        // override arguments.
        if (config.Length == 0)
        {
            return null;
        }

        var fName = $"anims/{config[0]}.prefab";
        var root = ResourcesManager.CreateGameObject($"anims/{config[0]}.prefab", instance.transform, false);
        if (root == null)
        {
            Debug.LogError(fName);
            return null;
        }

        var animsRoot = root.GetComponent<EffectAnimsRoot>();
        animsRoot.SetArg(arg);
        animsRoot.SetOverrideArg(config);
        animsRoot.DoAll();
        return animsRoot;
    }


    public static EffectAnimsRoot Play(EffectAnimsRoot anim , string[] config, EffectAnimTargetArg arg)
    {
        if (instance == null)
        {
            Init();
        }

        var animsRoot = GameObject.Instantiate(anim, instance.transform).GetComponent<EffectAnimsRoot>();
        animsRoot.SetArg(arg);
        animsRoot.SetOverrideArg(config);
        animsRoot.DoAll();
        return animsRoot;
    }
}
