/*
 * Keeps a stack of reusable copies of one prefab component under a root transform. GetItem pops a
 * stored copy or clones the prefab, then activates it and may schedule its return. BackItem
 * returns items through a coroutine on the given MonoBehaviour, and Dispose destroys the stored
 * copies and the prefab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MonoPool<T> where T : MonoBehaviour, IPoolObject {
    private T prefab;

    private Transform root;
    private MonoBehaviour mono;

    private Stack<T> items = new Stack<T>();

    public MonoPool(MonoBehaviour mono, Transform root, T prefab) {
        this.mono = mono;
        this.prefab = prefab;
        this.root = root;
        // Hiding the template keeps it inert, and clones of it start inactive until GetItem
        // activates them.
        prefab.gameObject.SetActive(false);
        prefab.transform.SetParent(root);
    }

    public MonoPool(MonoBehaviour mono, Transform root, string path) {
        this.mono = mono;
        prefab = ResourcesManager.CreateGameObject(path, root).GetComponent<T>();
        this.root = root;
        prefab.gameObject.SetActive(false);
        prefab.transform.SetParent(root);
    }

    public T GetItem() {
        T obj;
        if (items.Count > 0) {
            obj = items.Pop();
        }
        else {
            obj = Object.Instantiate(prefab, root);
        }

        obj.OnPoolGet();
        obj.gameObject.SetActive(true);
        // A positive life, such as 2, sends the item back after 2 seconds; otherwise the caller
        // must call BackItem.
        if (obj.GetPoolObjectLife() > 0) {
            BackItem(obj, obj.GetPoolObjectLife());
        }

        return obj;
    }

    public virtual void Dispose() {
        // Items handed out and not yet returned are not destroyed here.
        foreach (var t in items) {
            if (t != null) {
                Object.Destroy(t.gameObject);
            }
        }

        items.Clear();
        if (prefab != null) {
            Object.Destroy(prefab.gameObject);
        }
    }

    protected virtual IEnumerator BackItemDelay(T item, float time) {
        yield return new WaitForSeconds(time);
        item.OnPoolBack();
        items.Push(item);
    }

    public virtual void BackItem(T item, float delay = 0) {
        // The return runs as a coroutine on mono, so it relies on mono to keep running it.
        mono.StartCoroutine(BackItemDelay(item, delay));
    }
}
