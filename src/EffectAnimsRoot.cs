/*
 * Runs every EffectAnimBase component on its object as one effect. DoAll initializes the shared
 * argument and starts each component, then by default destroys the object half a second after the
 * longest component duration. SetArg and SetOverrideArg must come before DoAll.
 */
using DG.Tweening;
using EffectAinm;
using UnityEngine;

public class EffectAnimsRoot : MonoBehaviour
{
    
    [SerializeField]
    float curTime;
    public bool AutoDes = true;
    protected float animTime = -1;
    public float completeTime = -1;

    [SerializeField]
    EffectAnimTargetArg arg;

    public string des;

    void Awake()
    {
        curTime = 0;
    }
    void Start()
    {
        
    }

    public virtual float GetAnimTime()
    {
        // -1 marks the duration as not yet computed. The maximum is taken once, so components
        // added afterwards are ignored. Durations 0.5 and 1.2 give 1.2, and no components give 0.
        if (animTime != -1)
        {
            return animTime;
        }
        animTime = 0;
        var comps = GetComponents<EffectAnimBase>();
        foreach (var item in comps)
        {
            animTime = Mathf.Max(item.GetTotalDuration(), animTime);
        }
        return animTime;
    }

    public virtual float GetCompleteTime()
    {
        // A non-negative completeTime overrides the animation length.
        if(completeTime >= 0)
        {
            return completeTime;
        }
        return GetAnimTime();
    }

    public void DesNow()
    {
        if (gameObject != null)
            GameObject.Destroy(gameObject);
    }

    public void DesAndClearAnim()
    {
        var comps = GetComponents<EffectAnimBase>();
        foreach (var item in comps)
        {
            item.ClearAnim();
        }
        DesNow();
    }

    public virtual void SetOverrideArg(string[] args)
    {
        var comps = GetComponents<EffectAnimBase>();
        foreach (var item in comps)
        {
            item.SetOverrideArgs(args);
        }
    }


    public virtual void DoAll()
    {
        arg.Init();
        var comps = GetComponents<EffectAnimBase>();
        foreach (var item in comps)
        {
            item.Do(arg);
        }
        if (AutoDes)
        {
            // Invoked by method name, so renaming DesNow breaks this. With a 1.2 second duration,
            // the object is destroyed at 1.7 seconds.
            Invoke("DesNow", GetAnimTime() + 0.5f);
        }
    }

    public virtual void SetArg(EffectAnimTargetArg arg)
    {
        this.arg = arg;
    }

    public virtual void SetInfo(string info)
    {
        var go = gameObject;
        go.name = go.name + "--" + info;
    }

    void Update()
    {
        curTime = curTime + Time.deltaTime;
    }
}
