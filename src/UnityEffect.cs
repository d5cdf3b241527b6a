/*
 * FairyGUI graph that hosts an instantiated prefab through a GoWrapper. A static path-keyed prefab
 * cache is filled by Cache or, for instances built with isCache true, by Load; ClearAll and
 * ClearPrefab remove entries. SetEffectScale scales a GameObject and its particle start sizes and
 * speeds.
 */
using FairyGUI;

using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class UnityEffect : GGraph
{
    public System.Action playOver;
    public GameObject gameObject;
    bool isCache;

    static Dictionary<string, GameObject> prefabCache = new Dictionary<string, GameObject>();
    public static void Cache(string path)
    {
        var prefab = ResourcesManager.CreateGameObject(path);
        if (prefab == null)
            return;
        prefabCache[path] = prefab;
    }

    public void ClearEffect()
    {
    }

    public static void ClearAll()
    {
        prefabCache.Clear();
    }

    public static void ClearPrefab(string key)
    {
        if (prefabCache.ContainsKey(key))
        {
            prefabCache.Remove(key);
        }
    }

    public UnityEffect(bool isCache = false)
    {
        this.isCache = isCache;
    }

    public void PlayTime(int time)
    {
    }

    public void Load(string path)
    {
        GameObject prefab = null;
        // Only cache-enabled instances read the cache; a missing or null entry falls through to
        // ResourcesManager.Load, and a failed load returns with gameObject unset.
        if (isCache && prefabCache.ContainsKey(path))
        {
            prefab = prefabCache[path];
        }
        if (prefab == null)
        {
            prefab = ResourcesManager.Load<GameObject>(path);
            if (prefab == null)
                return;

            if (isCache)
            {
                prefabCache[path] = prefab;
            }
        }
        this.gameObject = GameObject.Instantiate<GameObject>(prefab);
        // Negative x mirrors the effect horizontally at one tenth scale.
        this.gameObject.transform.localScale = new Vector3(-0.1f, 0.1f, 0.1f);
       
        this.gameObject.layer = ((int)UILayerName.WARNING);
        // GetComponentsInChildren includes the root, so the root and its active children all end
        // up on the WARNING layer.
        foreach (var iitem in this.gameObject.GetComponentsInChildren<Transform>())
        {
            iitem.gameObject.layer = ((int)UILayerName.WARNING);
        }
        this.asGraph.SetNativeObject(new GoWrapper(this.gameObject));
    }

    public static void SetEffectScale(GameObject go, float size)
    {
        if (go == null)
        {
            return;
        }

        var arrPas = go.GetComponentsInChildren<ParticleSystem>();

        go.transform.localScale = new Vector3(size, size, size);
        foreach (var pas in arrPas)
        {
            var main = pas.main;

            // Per-axis multipliers are scaled when start size is 3D, otherwise the single start
            // size; e.g. size 2 turns a start size of 0.5 into 1.
            if (main.startSize3D)
            {
                main.startSizeXMultiplier *= size;
                main.startSizeYMultiplier *= size;
                main.startSizeZMultiplier *= size;
            }
            else
            {
                pas.startSize *= size;
            }

            pas.startSpeed *= size;
        }
    }

}
