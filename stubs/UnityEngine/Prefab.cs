// Stand-in for the Unity engine: prefabs and Instantiate.
//
// Prefab description format: Resources.Load<GameObject>("X") reads "<AssetsPath>/Resources/X.prefab.json"
// (bundles: the file their index names). One JSON object per GameObject:
//   {"name": "Root", "active": true, "layer": 0, "tag": "Untagged",
//    "components": [ {"type": "Full.Type.Name or ShortName", "enabled": true, "fields": {"fieldName": value, ...}} ],
//    "children": [ { ...same shape... } ]}
// Transform is implicit; a component entry of type "RectTransform" (or "Transform") makes/sets the object's
// transform (fields: localPosition, localScale, localEulerAngles, anchoredPosition, sizeDelta, anchorMin, ...).
// UI components (Image, Text, Button ...) turn the transform into a RectTransform by themselves.
// Field values: numbers, strings, bools, arrays (for T[] and List<T>), objects (for [Serializable] classes,
// by field name); vectors/colours/rects as arrays [x,y(,z,w)] / [r,g,b,a] / [x,y,w,h] or objects {"x":..};
// enums as name or number. References to UnityEngine.Object:
//   "@"                    the prefab's root GameObject
//   "@path/inside/prefab"  a GameObject, path of names from the root (the root's own name is not part of it)
//   "@path:TypeName"       a component (type short or full name) on that GameObject ("@:TypeName" on the root)
//   "res:path"             an asset Resources.Load(path, fieldType) ("res:Resources/path" also accepted)
// A ScriptableObject asset (Resources or bundle) is a JSON object of its fields, with the same value rules
// ("res:" references only).
// Fields are matched by name, any access level (properties with a setter too). Component types are looked
// up by name in all loaded assemblies (the game is the assembly "Game").
// The loaded prefab is an inactive asset (no Awake); Instantiate deep-copies the hierarchy with its components'
// serialized fields (public or [SerializeField]), remaps references inside the copied hierarchy to the copies,
// then activates the copy (Awake/OnEnable run).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using UnityEngine.StandIn;

namespace UnityEngine
{
    static class Prefab
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        // ---- loading ----

        internal static GameObject Load(string file)
        {
            try
            {
                using (var doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                {
                    var pending = new List<(Component, JsonElement)>();
                    var root = Build(doc.RootElement, null, pending);
                    foreach (var (c, fields) in pending)
                        foreach (var p in fields.EnumerateObject())
                            SetMember(c, p.Name, p.Value, root);
                    return root;
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Prefab " + file + ": " + e.Message);
                return null;
            }
        }

        // a ScriptableObject asset: a JSON object of its serialized fields
        internal static Object LoadScriptable(string file, Type type, string name)
        {
            try
            {
                var o = (Object)Activator.CreateInstance(type, true);
                o.name = name;
                using (var doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
                    foreach (var p in doc.RootElement.EnumerateObject()) SetMember(o, p.Name, p.Value, null);
                return o;
            }
            catch (Exception e)
            {
                Debug.LogError("Asset " + file + ": " + e.Message);
                return null;
            }
        }

        static GameObject Build(JsonElement e, Transform parent, List<(Component, JsonElement)> pending)
        {
            string name = e.TryGetProperty("name", out var n) ? n.GetString() : "GameObject";
            var go = new GameObject(name, parent == null, false);
            if (e.TryGetProperty("active", out var a)) go.activeSelfValue = a.GetBoolean();
            if (e.TryGetProperty("layer", out var l)) go.layer = l.GetInt32();
            if (e.TryGetProperty("tag", out var t)) go.tag = t.GetString();
            if (parent != null) { go.transform.parentT = parent; parent.children.Add(go.transform); }
            if (e.TryGetProperty("components", out var comps))
                foreach (var ce in comps.EnumerateArray())
                {
                    var tn = ce.GetProperty("type").GetString();
                    var type = FindType(tn);
                    if (type == null) { Debug.LogError("Prefab: unknown component type " + tn); continue; }
                    var c = go.AddComponent(type);
                    if (c is Behaviour b && ce.TryGetProperty("enabled", out var en)) b.enabledValue = en.GetBoolean();
                    if (ce.TryGetProperty("fields", out var f)) pending.Add((c, f));
                }
            if (e.TryGetProperty("children", out var ch))
                foreach (var ce in ch.EnumerateArray()) Build(ce, go.transform, pending);
            return go;
        }

        internal static Type FindType(string name)
        {
            lock (types)
            {
                if (types.TryGetValue(name, out var t)) return t;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    t = asm.GetType(name);
                    if (t != null) break;
                }
                if (t == null)
                    foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        Type[] all;
                        try { all = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { all = ex.Types; }
                        foreach (var x in all)
                            if (x != null && x.Name == name && typeof(Component).IsAssignableFrom(x)) { t = x; break; }
                        if (t != null) break;
                    }
                types[name] = t;
                return t;
            }
        }

        static void SetMember(object target, string name, JsonElement v, GameObject root)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, All);
                if (f != null) { f.SetValue(target, Convert(v, f.FieldType, root)); return; }
                var p = t.GetProperty(name, All);
                if (p != null && p.CanWrite) { p.SetValue(target, Convert(v, p.PropertyType, root)); return; }
            }
            Debug.LogWarning("Prefab: no field " + name + " on " + target.GetType().Name);
        }

        static object Convert(JsonElement v, Type type, GameObject root)
        {
            if (v.ValueKind == JsonValueKind.Null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (typeof(Object).IsAssignableFrom(type)) return Reference(v.GetString(), type, root);
            if (type == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (type == typeof(bool)) return v.ValueKind == JsonValueKind.Number ? v.GetDouble() != 0 : v.GetBoolean();
            if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt64());
            if (type.IsPrimitive || type == typeof(decimal)) return System.Convert.ChangeType(v.ValueKind == JsonValueKind.String ? (object)v.GetString() : v.GetDouble(), type);
            if (type.IsArray)
            {
                var et = type.GetElementType();
                var arr = Array.CreateInstance(et, v.GetArrayLength());
                int i = 0;
                foreach (var x in v.EnumerateArray()) arr.SetValue(Convert(x, et, root), i++);
                return arr;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var et = type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(type);
                foreach (var x in v.EnumerateArray()) list.Add(Convert(x, et, root));
                return list;
            }
            object o = Activator.CreateInstance(type, true);
            if (v.ValueKind == JsonValueKind.Array)
            {
                var fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public);
                int i = 0;
                foreach (var x in v.EnumerateArray())
                {
                    if (i >= fields.Length) break;
                    fields[i].SetValue(o, Convert(x, fields[i].FieldType, root));
                    i++;
                }
            }
            else if (v.ValueKind == JsonValueKind.Object)
                foreach (var p in v.EnumerateObject()) SetMember(o, p.Name, p.Value, root);
            return o;
        }

        static Object Reference(string s, Type type, GameObject root)
        {
            if (string.IsNullOrEmpty(s)) return null;
            if (s.StartsWith("res:"))
            {
                var path = s.Substring(4);
                if (path.StartsWith("Resources/")) path = path.Substring(10);
                return Resources.Load(path, type);
            }
            if (!s.StartsWith("@") || root == null) { Debug.LogWarning("Prefab: bad reference " + s); return null; }
            s = s.Substring(1);
            string comp = null;
            int colon = s.IndexOf(':');
            if (colon >= 0) { comp = s.Substring(colon + 1); s = s.Substring(0, colon); }
            var tr = s.Length == 0 || s == "." ? root.transform : root.transform.Find(s);
            if (tr == null) { Debug.LogWarning("Prefab: no object @" + s + " in " + root.name); return null; }
            if (comp != null)
            {
                foreach (var c in tr.go.components)
                    if (c.GetType().Name == comp || c.GetType().FullName == comp) return c;
                Debug.LogWarning("Prefab: no component " + comp + " on @" + s);
                return null;
            }
            if (type == typeof(GameObject) || type == typeof(Object)) return tr.go;
            return tr.go.GetComponent(type);
        }

        // ---- Instantiate ----

        internal static Transform TransformOf(Object o) => o is GameObject g ? g.transform : o is Component c ? c.transform : null;

        internal static Object Clone(Object original, Transform parent, bool worldStays)
        {
            if ((object)original == null || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject g) return CloneGameObject(g, parent, worldStays);
            if (original is Component c)
            {
                CloneGameObject(c.go, parent, worldStays, c);
                return lastMapped;
            }
            if (original is Material m) return new Material(m) { name = m.name + "(Clone)" };
            var o = original.CloneShallow();
            o.name = original.name + "(Clone)";
            return o;
        }

        static Object lastMapped;

        static GameObject CloneGameObject(GameObject src, Transform parent, bool worldStays, Component wanted = null)
        {
            var map = new Dictionary<Object, Object>();
            var pairs = new List<(Component, Component)>();
            var root = Copy(src.transform, null, map, pairs);
            root.name = src.name + "(Clone)";
            foreach (var (s, d) in pairs) CopyFields(s, d, map);
            if (parent != null) { root.transform.parentT = parent; parent.children.Add(root.transform); }
            if (worldStays && parent != null)
            {
                root.transform.position = src.transform.position;
                root.transform.rotation = src.transform.rotation;
            }
            lastMapped = wanted != null && map.TryGetValue(wanted, out var w) ? w : null;
            Engine.ChangeActive(root, () => root.isAsset = false);
            return root;
        }

        static GameObject Copy(Transform st, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var sgo = st.go;
            var go = new GameObject(sgo.name, parent == null, st is RectTransform);
            go.activeSelfValue = sgo.activeSelfValue;
            go.layer = sgo.layer;
            go.tag = sgo.tag;
            map[sgo] = go;
            map[st] = go.transform;
            pairs.Add((st, go.transform));
            if (parent != null) { go.transform.parentT = parent; parent.children.Add(go.transform); }
            foreach (var c in sgo.components)
            {
                if (c is Transform || c.destroyed) continue;
                var d = (Component)Activator.CreateInstance(c.GetType(), true);
                d.go = go;
                if (c is Behaviour b) ((Behaviour)d).enabledValue = b.enabledValue;
                go.components.Add(d);
                map[c] = d;
                pairs.Add((c, d));
                Engine.Added(d);
            }
            foreach (var ch in st.children.ToArray())
                if (!ch.destroyed) Copy(ch, go.transform, map, pairs);
            return go;
        }

        static bool Serialized(FieldInfo f)
            => !f.IsStatic && !f.IsInitOnly && !f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType)
               && (f.IsPublic || f.IsDefined(typeof(SerializeField), true));

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(All))
                    if (Serialized(f)) f.SetValue(dst, CloneValue(f.GetValue(src), map));
        }

        static object CloneValue(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case string _: return v;
                case Array a:
                {
                    var r = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) r.SetValue(CloneValue(a.GetValue(i), map), i);
                    return r;
                }
            }
            var type = v.GetType();
            if (type.IsValueType) return v;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var r = (IList)Activator.CreateInstance(type);
                foreach (var x in (IList)v) r.Add(CloneValue(x, map));
                return r;
            }
            // The copy gets a new, empty event in this stub, unlike Unity, where Instantiate
            // carries over the event's serialized persistent listeners.
            if (v is Events.UnityEventBase) return Activator.CreateInstance(type, true);
            if (type.IsSerializable && !typeof(Delegate).IsAssignableFrom(type))
            {
                var r = Activator.CreateInstance(type, true);
                CopyFields(v, r, map);
                return r;
            }
            return v;
        }
    }
}
