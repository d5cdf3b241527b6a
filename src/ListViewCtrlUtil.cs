/*
 * Caches list controllers under arbitrary keys, creating each on first request and returning the
 * same instance afterwards. The overload taking types adds one comp per type only at creation, so
 * a cached controller's comps are left unchanged. DoAtAllCtrl runs an action on every existing
 * controller and stores it so controllers created later receive it through OnAddNew; a later call
 * replaces the stored action.
 */
using System.Collections.Generic;
using UnityEngine;

public class ListViewCtrlUtil
{
    Dictionary<object, IListViewCtrl> ctrls = new Dictionary<object, IListViewCtrl>();

    public T GetOrAdd<T>(object id, params System.Type[] types) where T : class, IListViewCtrl, new()
    {
        if (ctrls.ContainsKey(id))
            return ctrls[id] as T;

        T ctrl = new T();
        this.ctrls.Add(id, ctrl);
        foreach (var type in types)
        {
            ctrl.AddComp(type);
        }
        OnAddNew(ctrl);
        return ctrl;
    }

    public T GetOrAdd<T>(object id) where T : class, IListViewCtrl, new()
    {
        if (ctrls.ContainsKey(id))
            return ctrls[id] as T;

        T ctrl = new T();
        this.ctrls.Add(id, ctrl);
        OnAddNew(ctrl);
        return ctrl;
    }

    void OnAddNew(IListViewCtrl ctrl)
    {
        if (onCreateNewCtrl != null)
        {
            onCreateNewCtrl(ctrl);
        }
    }

    System.Action<IListViewCtrl> onCreateNewCtrl;
    public void DoAtAllCtrl(System.Action<IListViewCtrl> action)
    {
        onCreateNewCtrl = action;
        foreach (var ctrl in ctrls)
        {
            action(ctrl.Value);
        }
    }
}
