// Stand-in for the Unity engine: the host API (UnityEngine.StandIn.Engine) and the frame loop that drives
// the lifecycle (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable, OnDestroy), Invoke,
// coroutines, deferred Destroy and the text "screen" device providers.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine.StandIn
{
    public interface IScreen
    {
        void Print(StringBuilder sb);
        bool Click(string path);
        bool Type(string path, string text);
    }

    public static class Engine
    {
        public static string AssetsPath = Setting("UNITY_ASSETS", "Assets");
        public static string PersistentPath = Setting("UNITY_PERSISTENT", "persistent");
        public static string StreamingPath = Setting("UNITY_STREAMING", Path.Combine("Assets", "StreamingAssets"));
        /// <summary>
        /// Each frame moves the clocks on by this fixed step instead of by measured time, unlike
        /// Unity, so Time.unscaledDeltaTime and Time.realtimeSinceStartup are simulated values
        /// rather than the wall clock.
        /// </summary>
        public static float FrameTime = 1f / 30f;
        public static int FrameCount;
        public static bool QuitRequested;
        public static event Action OnFrame;
        public static readonly List<IScreen> Screens = new List<IScreen> { new UI.UguiScreen() };

        static string Setting(string env, string def)
        {
            var v = Environment.GetEnvironmentVariable(env);
            return Path.GetFullPath(string.IsNullOrEmpty(v) ? def : v);
        }

        // time
        internal static float time, unscaledTime, deltaTime, timeScale = 1f;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly ConcurrentQueue<Action> mainThread = new ConcurrentQueue<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        class InvokeEntry { public MonoBehaviour mb; public string name; public float due, rate; }

        public static void RunFrame()
        {
            FrameCount++;
            deltaTime = FrameTime * timeScale;
            time += deltaTime;
            unscaledTime += FrameTime;

            while (mainThread.TryDequeue(out var a)) Safe(a);

            foreach (var mb in behaviours.ToArray())
                if (!mb.started && mb.awoken && !mb.destroyed && mb.isActiveAndEnabled)
                {
                    mb.started = true;
                    if (Call(mb, "Start") is IEnumerator e) StartCoroutine(mb, e);
                }
            // FixedUpdate runs exactly once per frame here, just before Update, unlike Unity,
            // which runs it zero or more times per frame on its own fixed timestep.
            CallAll("FixedUpdate");
            CallAll("Update");

            foreach (var inv in invokes.ToArray())
            {
                if (!invokes.Contains(inv)) continue;
                if (inv.mb.destroyed) { invokes.Remove(inv); continue; }
                if (time < inv.due) continue;
                if (inv.rate > 0) inv.due += inv.rate; else invokes.Remove(inv);
                CallByName(inv.mb, inv.name, null);
            }

            StepCoroutines();
            if (OnFrame != null)
                foreach (Action a in OnFrame.GetInvocationList()) Safe(a);
            CallAll("LateUpdate");

            foreach (var d in destroyQueue.ToArray())
                if (d.Value <= time)
                {
                    destroyQueue.Remove(d);
                    DestroyNow(d.Key);
                }
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n; i++) RunFrame();
        }

        public static string Screen()
        {
            var sb = new StringBuilder();
            foreach (var s in Screens.ToArray()) s.Print(sb);
            return sb.ToString();
        }

        // An exception in a handler is logged and the frame loop goes on, as for input events in the engine.
        public static bool Click(string path) => HandleInput(s => s.Click(path));

        public static bool Type(string path, string text) => HandleInput(s => s.Type(path, text));

        static bool HandleInput(Func<IScreen, bool> handle)
        {
            foreach (var s in Screens.ToArray())
                try { if (handle(s)) return true; }
                catch (Exception e) { Debug.LogException(e); return true; }
            return false;
        }

        public static void Reset()
        {
            foreach (var go in objects.ToArray())
                if (go.transform.parentT == null) DestroyNow(go);
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            while (mainThread.TryDequeue(out _)) { }
            FrameCount = 0;
            time = unscaledTime = deltaTime = 0;
            timeScale = 1f;
            QuitRequested = false;
            PlayerPrefs.cache = null;
            Resources.ClearCache();
        }

        // ---- internals used by the rest of the stand-in ----

        internal static void Post(Action a) => mainThread.Enqueue(a);

        internal static void Safe(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static void Register(GameObject go) => objects.Add(go);

        internal static IEnumerable<GameObject> AllGameObjects()
        {
            foreach (var go in objects.ToArray())
                if (!go.destroyed && !go.isAssetTree) yield return go;
        }

        internal static IEnumerable<GameObject> Roots()
        {
            foreach (var go in objects.ToArray())
                if (!go.destroyed && !go.isAsset && go.transform.parentT == null) yield return go;
        }

        internal static IEnumerable<Object> FindObjects(Type type)
        {
            foreach (var go in AllGameObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (var c in go.components.ToArray())
                    if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        // an instance method by name, any access level, with no parameter (argc 0) or one parameter (argc 1)
        internal static MethodInfo Method(Type type, string name, int argc = 0)
        {
            lock (methods)
            {
                if (methods.TryGetValue((type, name + "/" + argc), out var m)) return m;
                for (var t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                    foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && mi.GetParameters().Length == argc && !mi.IsGenericMethodDefinition) { m = mi; break; }
                methods[(type, name + "/" + argc)] = m;
                return m;
            }
        }

        static object Call(MonoBehaviour mb, string name) => CallByName(mb, name, null);

        // Invoke/SendMessage/StartCoroutine(string)/lifecycle messages: a one-parameter method is used when a value is given
        internal static object CallByName(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = null;
            if (arg != null) m = Method(mb.GetType(), name, 1);
            bool withArg = m != null;
            if (m == null) m = Method(mb.GetType(), name, 0);
            if (m == null) return null;
            try
            {
                return m.Invoke(mb, withArg ? new[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        static void CallAll(string name)
        {
            foreach (var mb in behaviours.ToArray())
                if (mb.started && !mb.destroyed && mb.isActiveAndEnabled && Method(mb.GetType(), name) != null)
                    Call(mb, name);
        }

        internal static void Added(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            behaviours.Add(mb);
            if (c.go.activeInHierarchy) Activate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            if (mb.enabledValue && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, "OnEnable");
        }

        static void Deactivate(MonoBehaviour mb)
        {
            StopAllCoroutines(mb);
            if (mb.awoken && mb.enabledValue) Call(mb, "OnDisable");
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || mb.destroyed || !mb.go.activeInHierarchy) return;
            if (mb.enabledValue) Activate(mb);
            else if (mb.awoken) Call(mb, "OnDisable");
        }

        static void Subtree(Transform t, List<GameObject> into)
        {
            into.Add(t.go);
            foreach (var c in t.children.ToArray()) Subtree(c, into);
        }

        // applies a change that may alter activeInHierarchy under go and runs OnEnable/Awake/OnDisable for the changes
        internal static void ChangeActive(GameObject go, Action change)
        {
            var list = new List<GameObject>();
            Subtree(go.transform, list);
            var was = new bool[list.Count];
            for (int i = 0; i < list.Count; i++) was[i] = list[i].activeInHierarchy;
            change();
            for (int i = 0; i < list.Count; i++)
            {
                var g = list[i];
                if (g.destroyed) continue;
                bool now = g.activeInHierarchy;
                if (now == was[i]) continue;
                foreach (var c in g.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed)
                    {
                        if (!g.activeInHierarchy && now) break;
                        if (now) Activate(mb); else Deactivate(mb);
                    }
            }
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            if (obj.destroyQueued) return;
            obj.destroyQueued = true;
            destroyQueue.Add(new KeyValuePair<Object, float>(obj, time + t));
        }

        /// <summary>
        /// Destroying a Transform here destroys its whole GameObject, unlike Unity, which refuses
        /// to destroy a Transform component and logs an error.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy)
                    ChangeActive(go, () => go.activeSelfValue = false);
                var list = new List<GameObject>();
                Subtree(go.transform, list);
                foreach (var g in list)
                {
                    foreach (var c in g.components.ToArray()) DestroyComponent(c, false);
                    g.destroyed = true;
                    objects.Remove(g);
                }
                go.transform.parentT?.children.Remove(go.transform);
                go.transform.parentT = null;
            }
            else if (obj is Transform) { if (obj is Component tc) DestroyNow(tc.go); }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb && mb.go.activeInHierarchy) Deactivate(mb);
                DestroyComponent(c, true);
            }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c, bool remove)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb)
            {
                StopAllCoroutines(mb);
                invokes.RemoveAll(i => i.mb == mb);
                if (mb.awoken) Call(mb, "OnDestroy");
                behaviours.Remove(mb);
            }
            c.destroyed = true;
            if (remove) c.go.components.Remove(c);
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour mb, string name, float delay, float rate)
            => invokes.Add(new InvokeEntry { mb = mb, name = name, due = time + delay, rate = rate });

        internal static void CancelInvoke(MonoBehaviour mb, string name)
            => invokes.RemoveAll(i => i.mb == mb && (name == null || i.name == name));

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) return null;
            if (mb.destroyed || !mb.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = mb, root = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopAllCoroutines(MonoBehaviour mb)
        {
            foreach (var c in coroutines.ToArray())
                if (c.owner == mb) Finish(c);
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            coroutines.Remove(co);
        }

        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(co);
                    return;
                }
                if (co.done) return;
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = y;
                if (y is WaitForSeconds ws) co.resumeAt = time + ws.seconds;
                co.waitFrame = FrameCount;
                return;
            }
        }

        static bool Ready(Coroutine co)
        {
            switch (co.wait)
            {
                case WaitForSeconds _: return time >= co.resumeAt;
                case CustomYieldInstruction cy: return !cy.keepWaiting;
                case AsyncOperation op: return op.isDone;
                case Coroutine other: return other.done;
                default: return co.waitFrame < FrameCount;
            }
        }

        static void StepCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { Finish(co); continue; }
                bool ready;
                try { ready = Ready(co); }
                catch (Exception e) { Debug.LogException(e); Finish(co); continue; }
                if (ready) Step(co);
            }
        }
    }
}

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float resumeAt;
        internal int waitFrame;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        /// <summary>
        /// A handler added after the operation is done is never called here, unlike Unity, which
        /// calls it at once when the operation has already finished.
        /// </summary>
        public event Action<AsyncOperation> completed;
        public bool isDone => done;
        /// <summary>
        /// Progress jumps straight from 0 to 1 in this stub, unlike Unity, which reports values in
        /// between while the operation runs.
        /// </summary>
        public float progress => done ? 1f : 0f;
        internal void Complete()
        {
            if (done) return;
            done = true;
            completed?.Invoke(this);
        }
    }
}
