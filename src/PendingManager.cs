/*
 * Keeps named groups of pending countdowns. A group is created on the first AddPending under its
 * key, and UpdatePending advances every group. A group with no pendings left after an update is
 * removed, so a key reads as none both when it never existed and when it has finished.
 */
using System.Collections.Generic;

public class PendingManager : GameModuleBase
{
    Dictionary<string,PendingGroup> groups;

    List<string> needRemove;

    public PendingManager()
    {
        groups = new Dictionary<string, PendingGroup>();
        needRemove = new List<string>();
    }

    /// <summary>
    /// A negative time gives the long 1e9 countdown, as it does in PendingBase.
    /// </summary>
    public PendingBase AddPending(string key,float time)
    {
        if (!groups.ContainsKey(key))
        {
            groups[key] = new PendingGroup();
        }
        return  groups[key].AddPending(time);
    }

    public void RemovePendingGroup(string key)
    {
        if (groups.ContainsKey(key))
        {
            groups.Remove(key);
        }
    }

    public bool IsPendingNone(string key)
    {
        if (!groups.ContainsKey(key))
        {
            return true;
        }
        return groups[key].IsPendingNone();
    }

    public virtual void UpdatePending(float time)
    {
        // Empty group keys are collected first and removed after the loop, because the dictionary
        // cannot change while it is being enumerated.
        needRemove.Clear();
        foreach (var item in groups)
        {
            item.Value.UpdatePending(time);
            if (item.Value.IsPendingNone())
            {
                needRemove.Add(item.Key);
            }
        }

        if (needRemove.Count>0)
        {
            for (int i = 0; i < needRemove.Count; i++)
            {
                groups.Remove(needRemove[i]);
            }
        }
    }
}
