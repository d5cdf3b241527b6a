/*
 * On the first access to instance, creates a GameObject named after T, adds T to it and calls Init
 * once.
 */
using UnityEngine;

public class SingletonMono<T> : MonoBehaviour where T : SingletonMono<T>
{
    private static T _instance;
    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject(typeof(T).ToString()).AddComponent<T>();
                _instance.Init();
            }
            return _instance;
        }
    }

    public virtual void Init()
    {
    }
}
