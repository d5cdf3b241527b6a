/*
 * Holds a set of pending countdowns, advances all of them on each UpdatePending and drops those
 * that have died. The group is therefore "none" once every pending has finished or been removed.
 * Callers add plain timed pendings or condition-driven ones, can look one up by name, and can wait
 * on the group from a coroutine through Pending.
 */
using System.Collections;
using System.Collections.Generic;

public class PendingGroup
{
    protected HashSet<PendingBase> pendings;

    /// <summary>
    /// A scratch list for dead entries, because a HashSet cannot be changed while it is being
    /// enumerated.
    /// </summary>
    protected List<PendingBase> needRemove;

    public PendingGroup()
    {
        pendings = new HashSet<PendingBase>();
        needRemove = new List<PendingBase>();
    }

    public PendingBase AddPending(float time)
    {
        PendingBase p = new PendingBase(time);
        AddPending(p);
        return p;
    }

    /// <summary>
    /// Adding the same object twice has no effect, because the entries are kept in a set.
    /// </summary>
    public void AddPending(PendingBase p)
    {
        if (pendings.Contains(p))
            return;
        pendings.Add(p);
    }

    /// <summary>
    /// A negative value turns every pending into the long 1e9 countdown.
    /// </summary>
    public void SetAllPendingTime(float time)
    {
        foreach (var p in pendings)
        {
            p.SetTime(time);
        }
    }

    public int GetPendingCount()
    {
        return pendings.Count;
    }

    /// <summary>
    /// With the default time of -1, the pending lasts until func returns true. A null func keeps
    /// the never-true default, so the condition never ends it.
    /// </summary>
    public PendingWithCondition AddPending(System.Func<bool> func, float time = -1)
    {
        PendingWithCondition p = new PendingWithCondition(time);
        p.SetFinishCondition(func);
        AddPending(p);
        return p;
    }

    public void RemovePending(PendingBase p, bool isCheckNow = true)
    {
        if (pendings.Contains(p))
        {
            pendings.Remove(p);
        }
    }

    public virtual void Clear()
    {
        pendings.Clear();
        needRemove.Clear();
    }

    public virtual void UpdatePending(float deltaTime)
    {
        if (IsPendingNone())
        {
            return;
        }
        foreach (var p in pendings)
        {
            // A pending that goes dead in this call is removed in the same call. For example, time
            // 0.3 with delta 0.5 becomes -0.2 and is dropped.
            p.Update(deltaTime);
            if (p.isDead)
            {
                needRemove.Add(p);
            }
        }
        if (needRemove.Count > 0)
        {
            foreach (var p in needRemove)
            {
                pendings.Remove(p);
            }
            needRemove.Clear();
        }
    }
    public virtual bool IsPendingNone()
    {
        return pendings.Count == 0;
    }

    /// <summary>
    /// A coroutine that yields once per step until the set is empty. It does not call UpdatePending
    /// itself, so something else must drive the group.
    /// </summary>
    public IEnumerator Pending()
    {
        while (!IsPendingNone())
        {
            yield return 0;
        }
    }

    /// <summary>
    /// Returns the first name match in the set's enumeration order, which is unspecified when names
    /// repeat. Returns null if nothing matches.
    /// </summary>
    public PendingBase GetPending(string pendingName)
    {
        foreach (var p in pendings)
        {
            if (p.pendingName == pendingName)
            {
                return p;
            }
        }
        return null;
    }
}
