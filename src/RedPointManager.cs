/*
 * Keeps one static map from slash-separated keys to red-point nodes, creating a node and any
 * missing ancestors on first use. A value set on "a/b/c" therefore also counts toward "a/b" and
 * "a". The map is cleared on module disposal and on logout, which drops every value and binding.
 */
using UnityEngine;
using System.Collections.Generic;

/** 紅點管理器;紅點綁定gameObject或沒有綁定 */
public partial class RedPointManager : GameModuleBase {

    static Dictionary<string, ARedPoint> points = new Dictionary<string, ARedPoint>();

    public override void DisposeModule() {
        base.DisposeModule();

        points.Clear();
    }

    public override void OnLogout() {
        base.OnLogout();

        // 清除
        points.Clear();
    }

    /** 啟用紅點GameObject */
    public static void BindingGameObject(string key, object go) {
        if (!points.ContainsKey(key)) {
            CreateNew(key);
        }
        points[key].SetGameObject(go);
    }

    /** 添加一個紅點 */
    public static void SetData(string key, int value) {
        if (!points.ContainsKey(key)) {
            CreateNew(key);
        }
        points[key].SetValue(value);
    }

    /** 添加一個紅點並刷新 */
    public static void SetAndCheck(string key, int value) {
        // SetData updates the counts but not the display; this call refreshes the key and all its
        // ancestors.
        SetData(key, value);

        // 刷新一下
        points[key].CheckSelfAndParent();
    }

    /** 創建紅點Node */
    static ARedPoint CreateNew(string key) {
        ARedPoint point = new ARedPoint();
        points[key] = point;

        // 查詢最後一個'/'的位置獲取上層
        int tail = key.LastIndexOf('/');
        // For "a/b/c" the parent key is "a/b", which is created recursively if absent. A key
        // without '/' becomes a root.
        if (tail != -1) {
            string parentKey = key.Substring(0, tail);
            if (!points.ContainsKey(parentKey)) {
                CreateNew(parentKey);
            }

            point.SetParent(points[parentKey]);
        }

        return point;
    }
}
