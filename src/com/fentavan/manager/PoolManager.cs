/*
 * Keeps a static registry of object pools keyed by name, by default the generic type's full name.
 * Init must run first, because poolMap starts out null. RegClass creates one Pool<T> per name and
 * returns the existing pool on a repeat call. Create, Release, ClearPool and IsFull look a pool up
 * by name and cast it to IPool<T>.
 */
using System;
using System.Collections.Generic;
using com.fentavan.lang;
using com.fentavan.pool;

/*
 * 集中管理所有对象池，统一管理
 */

namespace com.fentavan.manager {
    public class PoolManager {
        static Dictionary<String, Object> poolMap;

        public static int defaultMax = 20;


        public static void Init() {
            poolMap = new Dictionary<string, object>();
        }

        static IPool<T> GetPool<T>() {
            return GetPool<T>(typeof(T).FullName);
        }

        static IPool<T> GetPool<T>(string name) {
            return (IPool<T>)poolMap[name];
        }

        public static IPool<T> RegClass<T>(string name, int maxIdle = -1, bool hasStatus = false) {
            if (poolMap.ContainsKey(name)) {
                // A repeat registration returns the existing pool unchanged and ignores the new
                // maxIdle and hasStatus. A different T under the same name throws
                // InvalidCastException.
                return (IPool<T>)(poolMap[name]);
            }
            // defaultMax is read at registration time, so changing it later affects only pools
            // registered afterwards.
            if (maxIdle == -1) {
                maxIdle = defaultMax;
            }
            IPool<T> pool = new Pool<T>(maxIdle, hasStatus);
            poolMap[name] = pool;
            return pool;
        }

        public static IPool<T> RegClass<T>(int maxIdle = -1, bool hasStatus = false) {
            return RegClass<T>(typeof(T).FullName, maxIdle, hasStatus);
        }

        /*
         * 注册对象池
         */
        public static void RegPool(string name,object pool) {
            if (poolMap.ContainsKey(name)) {
                return;
            }
            poolMap[name] = pool;
        }



        public static void ClearPool<T>(bool isDispose = false) {
            ClearPool<T>(typeof(T).FullName, isDispose);
        }

        public static void ClearPool<T>(string name, bool isDispose = false) {
            if (poolMap.ContainsKey(name)) {
                (poolMap[name] as IPool<T>).Dispose(isDispose);
            }
        }

        public static T Create<T>() {
            return Create<T>(typeof(T).FullName);
        }

        public static T Create<T>(string name) {
            if (!poolMap.ContainsKey(name)) {
                throw new Exception(name + "没有注册对象池，无法创建对象");
            }
            // The as cast gives null when the registered pool's element type differs from T.
            return (poolMap[name] as IPool<T>).Create();
        }

        /// <summary>
        /// Always looks up typeof(T).FullName, so a pool registered under a custom name is not
        /// reached here. An unregistered type is ignored silently.
        /// </summary>
        public static void Release<T>(T obj) {
            Type t = typeof(T);
            if (!poolMap.ContainsKey(t.FullName)) {
                return;
            }
            (poolMap[t.FullName] as IPool<T>).Release(obj);
        }


        public static bool IsFull<T>(T obj) {
            Type t = typeof(T);
            if (!poolMap.ContainsKey(t.FullName)) {
                // A type with no registered pool is reported as full.
                return true;
            }
            IPool<T> pool = poolMap[t.FullName] as IPool<T>;
            return pool.IsFull();
        }
    }
}
