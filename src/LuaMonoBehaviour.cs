/*
 * Two bridges from Unity lifecycle messages to script-supplied callbacks. LuaMonoBehaviour
 * forwards its events to public Action fields assigned from outside and clears them on destroy.
 * LuaMonoBehaviourComp requires comps/<luaFileName> through LuaManager in Awake and expects a
 * LuaMonoHandler as the first result. It then forwards each later event to that handler, passing
 * itself as the argument, and without a handler it removes itself.
 */
using XLua;
using System;
using UnityEngine;

public class LuaMonoBehaviour : MonoBehaviour 
{
    public Action onEnable;
    public Action onDisable;
    public Action update;
    public Action start;
    public Action onDestroy;

    private void OnEnable() 
    {
        if (onEnable != null)
        {
            onEnable();
        }
    }

    private void OnDisable()
    {
        if (onDisable != null)
        {
            onDisable();
        }
    }

    private void Start()
    {
        if (start != null)
        {
            start();
        }
    }

    private void Update()
    {
        if (update != null)
        {
            update();
        }
    }

    private void OnDestroy()
    {
        if (onDestroy != null)
        {
            onDestroy();
        }
        // Clearing the fields after the last callback means none of them can run again, and the
        // component stops holding references to the script closures.
        onDestroy = null;
        onEnable = null;
        onDisable = null;
        start = null;
        update = null;
    }
}

/// <summary>
/// Plain holder for per-event callbacks. The script fills it in and LuaMonoBehaviourComp reads it,
/// and the properties add no logic over their backing fields.
/// </summary>
public class LuaMonoHandler
{
    private Action<MonoBehaviour> onAwakeAct;
    private Action<MonoBehaviour> onStartAct;
    private Action<MonoBehaviour> onEnableAct;
    private Action<MonoBehaviour> onDisableAct;
    private Action<MonoBehaviour> onDestroyAct;
    private Action<MonoBehaviour> onUpdateAct;

    public Action<MonoBehaviour> onAwake
    {
        set
        {
            onAwakeAct = value;
        }
        get
        {
            return onAwakeAct;
        }
    }

    public Action<MonoBehaviour> onStart
    {
        set
        {
            onStartAct = value;
        }
        get
        {
            return onStartAct;
        }
    }

    public Action<MonoBehaviour> onEnable
    {
        set
        {
            onEnableAct = value;
        }
        get
        {
            return onEnableAct;
        }
    }

    public Action<MonoBehaviour> onDisable
    {
        set
        {
            onDisableAct = value;
        }
        get
        {
            return onDisableAct;
        }
    }

    public Action<MonoBehaviour> onDestroy
    {
        set
        {
            onDestroyAct = value;
        }
        get
        {
            return onDestroyAct;
        }
    }

    public Action<MonoBehaviour> onUpdate
    {
        set
        {
            onUpdateAct = value;
        }
        get
        {
            return onUpdateAct;
        }
    }
}

public class LuaMonoBehaviourComp : MonoBehaviour
{
    /// <summary>
    /// With the default, Awake runs "return  require('comps/LuaMonoCompTest')".
    /// </summary>
    public string luaFileName = "LuaMonoCompTest";

    private LuaMonoHandler handler;

    public string arg;
    public LuaTable tb;

    private void Awake()
    {
        string str = string.Format("return  require('comps/{0}')", luaFileName);
        // The result is null when no LuaManager instance exists; DoString logs that case itself.
        object[] results = LuaManager.DoString(str);
        if (results == null)
        {
            Debug.LogError("Lua 为空 " + str);
            // Destroy removes only this component, not its GameObject, and is deferred to the end
            // of the frame. OnEnable and other events may still arrive, so each of them checks the
            // handler for null.
            GameObject.Destroy(this);
            return;
        }
        // If the first result is not a LuaMonoHandler, as yields null instead of throwing.
        handler = results[0] as LuaMonoHandler;
        if (handler == null)
        {
            GameObject.Destroy(this);
        }
        else
        {
            if (handler.onAwake != null)
            {
                handler.onAwake(this);
            }
        }

    }


    private void Start()
    {
        if (handler == null)
        {
            return;
        }
        if (handler.onStart != null)
        {
            handler.onStart(this);
        }
    }

    private void OnEnable()
    {
        if (handler == null)
        {
            return;
        }
        if (handler.onEnable != null)
        {
            handler.onEnable(this);
        }
    }

    private void Update()
    {
        if (handler == null)
        {
            return;
        }
        if (handler.onUpdate != null)
        {
            handler.onUpdate(this);
        }
    }

    private void OnDisable()
    {
        if (handler == null)
        {
            return;
        }
        if (handler.onDisable != null)
        {
            handler.onDisable(this);
        }
    }

    private void OnDestroy()
    {
        if (handler == null)
        {
            return;
        }
        if (handler.onDestroy != null)
        {
            handler.onDestroy(this);
        }
    }
}
