/*
 * Counts temporary per-key markers that expire by themselves. Add raises a key's count at once and
 * starts a coroutine that subtracts the same amount after the given seconds. GetPendingCount
 * returns the current sum, or 0 for an unknown key.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/** 在一段時間後歸設為0;使用於暫時判定等 */
public class SimplePending : MonoBehaviour {

    public class APending {
        public int count;
    }

    /** 記錄條件 */
    Dictionary<string, APending> pendings = new Dictionary<string, APending>();

    /** 增加一個等待計數,等待時間後要清空這個值 */
    public virtual void Add(string key, float time, int count = 1) {
        if (!pendings.ContainsKey(key)) {
            pendings.Add(key, new APending());
        }
        pendings[key].count += count;

        // Each Add gets its own timer: adding 1 for 2s and then 3 for 5s gives 4, then 3 after 2s,
        // then 0 after 5s.
        StartCoroutine(Back(pendings[key], time, count));
    }

    IEnumerator Back(APending pending, float time, int count) {
        yield return new WaitForSeconds(time);

        pending.count -= count;
    }

    public virtual int GetPendingCount(string key) {
        if (pendings.ContainsKey(key)) {
            return pendings[key].count;
        }
        return 0;
    }
}
