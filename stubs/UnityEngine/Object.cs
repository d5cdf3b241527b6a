// Stand-in for the Unity engine: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour.
// Lifecycle calls (Awake/OnEnable/Start/Update/OnDisable/OnDestroy) are driven by UnityEngine.StandIn.Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal int id = ++nextId;
        internal bool destroyed;
        internal bool destroyQueued;
        string objName;

        public virtual string name { get => objName ?? ""; set => objName = value; }

        public int GetInstanceID() => id;
        internal Object CloneShallow()
        {
            var o = (Object)MemberwiseClone();
            o.id = ++nextId;
            o.destroyed = o.destroyQueued = false;
            return o;
        }
        public override int GetHashCode() => id;
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        static bool IsNull(Object o) => (object)o == null || o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.QueueDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) => DestroyImmediate(obj, false);
        /// <summary>
        /// The allowDestroyingAssets argument is ignored in this stub, so assets are destroyed like
        /// scene objects; Unity refuses to destroy an asset unless this flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            Engine.DestroyNow(obj);
        }
        /// <summary>
        /// Does nothing in this stub, unlike Unity, where the target object is kept alive when a
        /// new scene is loaded.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T Instantiate<T>(T original) where T : Object => (T)Prefab.Clone(original, null, false);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Prefab.Clone(original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace) where T : Object => (T)Prefab.Clone(original, parent, instantiateInWorldSpace);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var c = (T)Prefab.Clone(original, null, false);
            var t = Prefab.TransformOf(c);
            if (t != null) { t.position = position; t.rotation = rotation; }
            return c;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            var c = (T)Prefab.Clone(original, parent, false);
            var t = Prefab.TransformOf(c);
            if (t != null) { t.position = position; t.rotation = rotation; }
            return c;
        }
        public static Object Instantiate(Object original) => Prefab.Clone(original, null, false);
        public static Object Instantiate(Object original, Transform parent) => Prefab.Clone(original, parent, false);

    }


    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool isAsset;          // prefab asset: never active, not in the scene
        public int layer;
        /// <summary>
        /// This stub accepts any string as a tag, unlike Unity, which throws when a tag that is not
        /// defined in the project is assigned.
        /// </summary>
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = Array.Exists(components, t => t == typeof(RectTransform));
            var tr = rect ? new RectTransform() : new Transform();
            tr.go = this;
            this.components.Add(tr);
            Engine.Register(this);
            foreach (var t in components)
                if (t != typeof(Transform) && t != typeof(RectTransform)) AddComponent(t);
        }
        internal GameObject(string name, bool asset, bool rect)
        {
            this.name = name;
            isAsset = asset;
            var tr = rect ? new RectTransform() : new Transform();
            tr.go = this;
            components.Add(tr);
            Engine.Register(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed) return false;
                for (var t = transform; t != null; t = t.parentT)
                    if (!t.go.activeSelfValue || t.go.isAsset) return false;
                return true;
            }
        }
        internal bool isAssetTree => transform.root.go.isAsset;

        public void SetActive(bool value)
        {
            if (activeSelfValue == value || destroyed) return;
            Engine.ChangeActive(this, () => activeSelfValue = value);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null)
                    {
                        if (req == typeof(RectTransform)) MakeRect();
                        else AddComponent(req);
                    }
            if (type == typeof(RectTransform)) { MakeRect(); return transform; }
            if (type == typeof(Transform)) return transform;
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            Engine.Added(c);
            return c;
        }

        internal void MakeRect()
        {
            if (transform is RectTransform) return;
            var old = transform;
            var r = new RectTransform();
            r.go = this;
            r.CopyFrom(old);
            components[0] = r;
            old.destroyed = true;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            foreach (var c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in components)
                if (!c.destroyed && c.GetType().Name == type) return c;
            return null;
        }

        public T[] GetComponents<T>() => transform.GetComponents<T>();
        public Component[] GetComponents(Type type) => transform.GetComponents(type);
        public void GetComponents<T>(List<T> results) => transform.GetComponents(results);
        public T GetComponentInChildren<T>() => transform.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => transform.GetComponentInChildren<T>(includeInactive);
        public Component GetComponentInChildren(Type type) => transform.GetComponentInChildren(type);
        public Component GetComponentInChildren(Type type, bool includeInactive) => transform.GetComponentInChildren(type, includeInactive);
        public T[] GetComponentsInChildren<T>() => transform.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => transform.GetComponentsInChildren<T>(includeInactive);
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) => transform.GetComponentsInChildren(includeInactive, results);
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) => transform.GetComponentsInChildren(type, includeInactive);
        public T GetComponentInParent<T>() => transform.GetComponentInParent<T>();

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.Contains("/"))
            {
                var path = name.TrimStart('/');
                int i = path.IndexOf('/');
                string first = path.Substring(0, i), rest = path.Substring(i + 1);
                foreach (var root in Engine.Roots())
                    if (root.name == first && root.activeInHierarchy)
                    {
                        var t = root.transform.Find(rest);
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                return null;
            }
            foreach (var go in Engine.AllGameObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }
        public string tag { get => go.tag; set => go.tag = value; }

        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public Component GetComponent(string type) => go.GetComponent(type);

        public T[] GetComponents<T>()
        {
            var l = new List<T>();
            GetComponents(l);
            return l.ToArray();
        }
        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            foreach (var c in go.components)
                if (!c.destroyed && c is T t) results.Add(t);
        }
        public Component[] GetComponents(Type type)
        {
            var l = new List<Component>();
            foreach (var c in go.components)
                if (!c.destroyed && type.IsInstanceOfType(c)) l.Add(c);
            return l.ToArray();
        }

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            var all = GetComponentsInChildren(type, includeInactive);
            return all.Length > 0 ? all[0] : null;
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var l = new List<T>();
            GetComponentsInChildren(includeInactive, l);
            return l.ToArray();
        }
        public void GetComponentsInChildren<T>(List<T> results) => GetComponentsInChildren(false, results);
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            Collect(transform, includeInactive, c => { if (c is T t) results.Add(t); });
        }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var l = new List<Component>();
            Collect(transform, includeInactive, c => { if (type.IsInstanceOfType(c)) l.Add(c); });
            return l.ToArray();
        }
        static void Collect(Transform t, bool includeInactive, Action<Component> add)
        {
            if (!includeInactive && !(t.go.isAssetTree ? t.go.activeSelfValue : t.go.activeInHierarchy)) return;
            foreach (var c in t.go.components.ToArray()) if (!c.destroyed) add(c);
            foreach (var ch in t.children.ToArray()) Collect(ch, includeInactive, add);
        }

        /// <summary>
        /// This stub walks up the parents without checking whether each object is active, unlike
        /// Unity, whose default overload skips components on inactive GameObjects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parentT)
            {
                var c = t.go.GetComponent(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default;
        }
        /// <summary>
        /// Like the generic overload, this finds components on inactive parents too, which Unity's
        /// default overload does not.
        /// </summary>
        public Component GetComponentInParent(Type type)
        {
            for (var t = transform; t != null; t = t.parentT)
            {
                var c = t.go.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;
        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                Engine.EnabledChanged(this);
            }
        }
        public bool isActiveAndEnabled => enabledValue && go != null && go.activeInHierarchy;

    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.CancelInvoke(this, null);
        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        [SerializeField] internal Vector3 localPos;
        [SerializeField] internal Quaternion localRot = Quaternion.identity;
        [SerializeField] internal Vector3 localScl = Vector3.one;

        internal void CopyFrom(Transform o)
        {
            parentT = o.parentT;
            if (parentT != null) parentT.children[parentT.children.IndexOf(o)] = this;
            children.AddRange(o.children);
            foreach (var c in children) c.parentT = this;
            o.children.Clear();
            localPos = o.localPos; localRot = o.localRot; localScl = o.localScl;
        }

        public Transform parent { get => parentT; set => SetParent(value, true); }
        public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            Engine.ChangeActive(go, () =>
            {
                parentT?.children.Remove(this);
                parentT = p;
                p?.children.Add(this);
            });
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                var ps = p != null ? p.lossyScale : Vector3.one;
                localScl = new Vector3(ps.x == 0 ? ws.x : ws.x / ps.x, ps.y == 0 ? ws.y : ws.y / ps.y, ps.z == 0 ? ws.z : ws.z / ps.z);
            }
        }
        public void SetSiblingIndex(int index)
        {
            // A root transform is left where it is in this stub, whereas Unity reorders root
            // objects among the scene's roots.
            if (parentT == null) return;
            var l = parentT.children;
            l.Remove(this);
            l.Insert(Mathf.Clamp(index, 0, l.Count), this);
        }
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (var c in t.children)
                    if (c.go.name == part && !c.destroyed) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Quaternion localRotation { get => localRot; set => localRot = value; }
        public Vector3 localScale { get => localScl; set => localScl = value; }
        public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value); }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Quaternion rotation
        {
            get => parentT == null ? localRot : parentT.rotation * localRot;
            set => localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }
        public Vector3 lossyScale => parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl);
        public Vector3 position
        {
            get => parentT == null ? localPos : parentT.TransformPoint(localPos);
            set => localPos = parentT == null ? value : parentT.InverseTransformPoint(value);
        }
        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(rotation) * (p - position);
            var s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }
    }
}
