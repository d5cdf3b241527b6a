/*
 * Process-wide static registries. refMap maps each added object to itself, which keeps it
 * referenced. dataMap stores arbitrary key-value pairs.
 */
using System;
using System.Collections.Generic;

namespace com.fentavan.lang {
    public class Global {

        private static readonly Dictionary<Object, Object> refMap = new Dictionary<object, object>();

        private static readonly Dictionary<Object, Object> dataMap = new Dictionary<object, object>();

        public static void addRef(Object target) {
            refMap[target] = target;
        }

        public static Object removeRef(Object target) {
            // Returns the boxed bool from Dictionary.Remove, true only if the key was present, not
            // the removed object.
            return refMap.Remove(target);
        }

        public static bool hasValue(Object key) {
            return key != null && dataMap.ContainsKey(key);
        }

        public static void addValue(Object key, Object value) {
            dataMap[key] = value;
        }

        public static Object getValue(Object key) {
            // Throws KeyNotFoundException for a missing key. Check with hasValue first, which also
            // rejects a null key.
            return dataMap[key];
        }

        public static Object removeValue(Object key) {
            return dataMap.Remove(key);
        }
    }
}
