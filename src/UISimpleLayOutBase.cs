/*
 * Keeps one child object per data entry under a root transform. SetCount reuses existing children
 * in order, instantiates more from the prefab when the data outgrows them, and hides the rest.
 * initCallBack builds each new child's controller once, and refreshCallBack binds data on every
 * pass.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <typeparam name="T">显示对象 子物体</typeparam>
/// <typeparam name="V">数据内容</typeparam>
public class UISimpleLayOutBase<T, V>
{
    private Transform transform;
    public GameObject prefab;

    public Action<T, V> refreshCallBack;
    public Func<GameObject, T> initCallBack;

    protected List<GameObject> items = new List<GameObject>();
    Dictionary<GameObject, T> ctrls = new Dictionary<GameObject, T>();

    private List<V> datas;

    /// <summary>
    /// 布局初始化
    /// </summary>
    /// <param name="root">布局节点</param>
    /// <param name="prefab">子物体Prefab</param>
    public UISimpleLayOutBase(Transform root, GameObject prefab)
    {
        this.transform = root;
        this.prefab = prefab;
    }

    public void SetCount(List<V> datas)
    {
        this.datas = datas;
        // Example: with 5 children and 3 entries, limit is 3, so children 0-2 are refreshed, none
        // are created, and children 3-4 are deactivated.
        int limit = Mathf.Min(datas.Count, items.Count);
        for (int i = 0; i < limit; i++)
        {
            items[i].gameObject.SetActive(true);
            if (refreshCallBack != null)
                refreshCallBack(ctrls[items[i]], datas[i]);
        }
        for (int i = limit; i < datas.Count; i++)
        {
            var go = Object.Instantiate(prefab, transform, false);
            go.SetActive(true);
            items.Add(go);
            // initCallBack is called without a null check, so it must be assigned before the data
            // outgrows the existing children.
            var ctrl = initCallBack(go);
            ctrls.Add(go, ctrl);
            if (refreshCallBack != null)
                refreshCallBack(ctrl, datas[i]);
        }
        for (int i = datas.Count; i < items.Count; i++)
        {
            items[i].gameObject.SetActive(false);
        }
    }

    public void Refresh()
    {
        // Re-runs SetCount on the stored list reference, so in-place edits to that list are picked
        // up.
        if (datas != null)
            SetCount(datas);
    }
}
