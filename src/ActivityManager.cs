/*
 * Keeps a per-uid registry of activity objects for this game module and exposes the running module
 * through a static instance. InitModule sets the static instance before InitActivities runs, and
 * DisposeModule clears it to null. Both lookups return null when nothing matches, either by uid or
 * by the runtime type's short name.
 */
using System;
using System.Collections.Generic;
using game;
/// <summary>
/// 活动管理类
/// </summary>
public class ActivityManager : GameModuleBase
{
    private static ActivityManager _instance;
    private Dictionary<int, ActivityBase> activities = new Dictionary<int, ActivityBase>();
    public static ActivityManager instance
    {
        private set { _instance = value; }
        get { return _instance; }
    }

    private static Dictionary<int, Type> activityTypes = new Dictionary<int, Type>()
    {
        {1,typeof(ActivityTimeLimitedPay) },
    };

    public override void InitModule(params object[] args)
    {
        base.InitModule(args);
        instance = this;
        InitActivities();

    }

    public override void DisposeModule()
    {
        base.DisposeModule();
        instance = null;
    }
    //初始化活动数据
    private void InitActivities()
    {
    }


    private ActivityBase AddActivity( int uid)
    {
        // Creates a plain ActivityBase and calls Init with null; storing by index replaces any
        // earlier activity under the same uid.
        var instance = Activator.CreateInstance(typeof(ActivityBase)) as ActivityBase;
        instance.Init(null);
        activities[uid] = instance;
        return instance;
    }

    public ActivityBase GetActivity(int uid)
    {
        if (activities.ContainsKey(uid))
        {
            return activities[uid];
        }
        return null;
    }

    public ActivityBase GetActivity(Type type)
    {
        foreach (var item in activities)
        {
            // Compares Name, not the full type, so two types with the same name in different
            // namespaces count as a match and the first one found wins.
            if (item.Value.GetType().Name == type.Name)
            {
                return item.Value;
            }
        }
        return null;
    }
}
