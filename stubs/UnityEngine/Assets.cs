// Stand-in for the Unity engine: assets (Resources, TextAsset, blank placeholder textures/sprites/materials/clips)
// and AssetBundles in a plain format of this stand-in:
//   A bundle file (AssetBundle.LoadFromFile(path)) is a JSON index
//       {"assets": {"Assets/assetbundle/x/y.prefab": "relative/file/under/the/bundle/folder", ...}}
//   whose values are files relative to the folder holding the bundle file. What is loaded from such a file
//   depends on the requested type: GameObject (or a Component of its root) -> a prefab description (Prefab.cs),
//   TextAsset -> the file's bytes/text, AssetBundleManifest -> a manifest file, a ScriptableObject type -> a JSON
//   object of its fields (Prefab.cs), anything else -> a blank placeholder.
//   Asset names match the key case-insensitively, or the key's file name with or without extension.
//   The manifest is the asset "AssetBundleManifest" of the main bundle (for the game: the "assetbundle" bundle);
//   its file is JSON {"bundles": {"bundleName": ["direct dependency", ...], ...}}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() : this(new byte[0]) { }
        internal TextAsset(byte[] bytes) { data = bytes; }
        public string text => Encoding.UTF8.GetString(data);
        public byte[] bytes => data;
        public override string ToString() => text;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);
    }

    public enum FilterMode { Point }
    public enum RenderTextureFormat { ARGB32 }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 2;
        public virtual int height { get; set; } = 2;
        public FilterMode filterMode { get; set; }
        public int anisoLevel { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        internal Texture2D() { }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        internal RenderTexture() { }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public int antiAliasing { get; set; } = 1;
        public bool useMipMap { get; set; }
        public static RenderTexture active { get; set; }
        /// <summary>
        /// Each call builds a new texture, unlike Unity, which reuses textures from a pool that
        /// ReleaseTemporary returns them to.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) => new RenderTexture(width, height, depthBuffer) { format = format };
        /// <summary>
        /// This stub always returns true and allocates nothing, unlike Unity, which creates the
        /// texture on the graphics device and can return false.
        /// </summary>
        public bool Create() => true;
        /// <summary>
        /// This stub does nothing, unlike Unity, which frees the texture's hardware resources.
        /// </summary>
        public void Release() { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; internal set; }
        public Rect rect { get; internal set; }
        public Vector2 pivot { get; internal set; }
        public Sprite() { texture = new Texture2D(2, 2); rect = new Rect(0, 0, 2, 2); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
            => new Sprite { texture = texture, rect = rect, pivot = pivot, name = texture?.name };
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material(Material source) { color = source.color; foreach (var kv in source.props) props[kv.Key] = kv.Value; }
        internal Material() { }
        public Color color { get; set; } = Color.white;
        public void SetFloat(string name, float value) => props[name] = value;
        public float GetFloat(string name) => props.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void SetInt(string name, int value) => props[name] = value;
        public int GetInt(string name) => props.TryGetValue(name, out var v) && v is int i ? i : 0;
        public void SetColor(string name, Color value) => props[name] = value;
        public void SetVector(string name, Vector4 value) => props[name] = value;
        public void SetTexture(string name, Texture value) => props[name] = value;
        public Texture GetTexture(string name) => props.TryGetValue(name, out var v) ? v as Texture : null;
    }

    public class Font : Object
    {
        public Font() { }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        internal static void ClearCache() => cache.Clear();

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path) => Load(path, typeof(Object));
        public static Object Load(string path, Type type)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string key = type.FullName + "|" + path;
            if (cache.TryGetValue(key, out var o) && o) return o;
            o = Assets.LoadFromFiles(Path.Combine(Engine.AssetsPath, "Resources", path), type);
            if (o != null) cache[key] = o;
            return o;
        }

        // MoonSharp (the Lua interpreter) looks this one up by reflection when it finds this assembly
        public static Object[] LoadAll(string path, Type type)
        {
            var l = new List<Object>();
            var dir = Path.Combine(Engine.AssetsPath, "Resources", path);
            if (Directory.Exists(dir))
                foreach (var f in Directory.GetFiles(dir))
                {
                    var n = Path.GetFileName(f);
                    n = n.EndsWith(".prefab.json") ? n.Substring(0, n.Length - 12) : Path.GetFileNameWithoutExtension(n);
                    var o = Load(Path.Combine(path, n), type);
                    if (o != null && !l.Contains(o)) l.Add(o);
                }
            return l.ToArray();
        }

    }

    // file-backed loading shared by Resources and AssetBundle
    static class Assets
    {
        static readonly string[] textExt = { ".json", ".txt", ".bytes", "" };

        internal static Object LoadFromFiles(string basePath, Type type)
        {
            if (type == typeof(Object))
            {
                if (File.Exists(basePath + ".prefab.json")) type = typeof(GameObject);
                else type = typeof(TextAsset);
            }
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
                return File.Exists(basePath + ".prefab.json") ? FromFile(basePath + ".prefab.json", type, Path.GetFileName(basePath)) : null;
            if (type == typeof(TextAsset))
            {
                foreach (var ext in textExt)
                    if (File.Exists(basePath + ext)) return FromFile(basePath + ext, type, Path.GetFileName(basePath));
            }
            var any = AnyFile(basePath);
            return any == null ? null : FromFile(any, type, Path.GetFileName(basePath));
        }

        static string AnyFile(string basePath)
        {
            if (File.Exists(basePath)) return basePath;
            var dir = Path.GetDirectoryName(basePath);
            if (!Directory.Exists(dir)) return null;
            foreach (var f in Directory.GetFiles(dir, Path.GetFileName(basePath) + ".*"))
                if (!f.EndsWith(".meta") && !f.EndsWith(".prefab.json")) return f;
            return null;
        }

        internal static Object FromFile(string file, Type type, string name)
        {
            if (type == typeof(GameObject)) return Prefab.Load(file);
            if (typeof(Component).IsAssignableFrom(type)) return Prefab.Load(file)?.GetComponent(type);
            if (type == typeof(TextAsset) || type == typeof(Object)) return new TextAsset(File.ReadAllBytes(file)) { name = name };
            if (type == typeof(AssetBundleManifest)) return AssetBundleManifest.Read(file);
            if (type.IsAbstract || type.IsInterface) return null;
            if (typeof(ScriptableObject).IsAssignableFrom(type)) return Prefab.LoadScriptable(file, type, name);
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        internal Object result;
        public Object asset => result;
    }

    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> loaded = new List<AssetBundle>();
        string folder;
        readonly Dictionary<string, string> assets = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            var b = new AssetBundle { name = Path.GetFileName(path), folder = Path.GetDirectoryName(Path.GetFullPath(path)) };
            using (var doc = JsonDocument.Parse(File.ReadAllText(path)))
                if (doc.RootElement.TryGetProperty("assets", out var a))
                    foreach (var p in a.EnumerateObject()) b.assets[p.Name] = p.Value.GetString();
            loaded.Add(b);
            return b;
        }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (var b in loaded.ToArray()) b.Unload(unloadAllObjects);
        }

        string Find(string name)
        {
            if (assets.ContainsKey(name)) return name;
            foreach (var k in assets.Keys)
            {
                var f = Path.GetFileName(k);
                if (string.Equals(f, name, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) return k;
            }
            return null;
        }

        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;
        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public Object LoadAsset(string name, Type type)
        {
            var key = Find(name);
            if (key == null) return null;
            var ck = type.FullName + "|" + key;
            if (cache.TryGetValue(ck, out var o) && o) return o;
            var file = Path.Combine(folder, assets[key]);
            if (!File.Exists(file)) return null;
            if (type == typeof(Object)) type = file.EndsWith(".prefab.json") ? typeof(GameObject) : typeof(TextAsset);
            o = Assets.FromFile(file, type, Path.GetFileNameWithoutExtension(key));
            if (o != null) cache[ck] = o;
            return o;
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object => LoadAssetAsync(name, typeof(T));
        public AssetBundleRequest LoadAssetAsync(string name) => LoadAssetAsync(name, typeof(Object));
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            // The asset is already loaded when this returns, unlike Unity, which loads it in the
            // background while the request is pending.
            var r = new AssetBundleRequest { result = LoadAsset(name, type) };
            Engine.Post(r.Complete);
            return r;
        }

        /// <summary>
        /// This stub always returns an empty array, unlike Unity, which lists the scenes a scene
        /// bundle holds.
        /// </summary>
        public string[] GetAllScenePaths() => new string[0];

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (var o in cache.Values) if (o) Engine.DestroyNow(o);
            cache.Clear();
            loaded.Remove(this);
        }
    }

    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> bundles = new Dictionary<string, string[]>();

        internal static AssetBundleManifest Read(string file)
        {
            var m = new AssetBundleManifest { name = "AssetBundleManifest" };
            using (var doc = JsonDocument.Parse(File.ReadAllText(file)))
                if (doc.RootElement.TryGetProperty("bundles", out var b))
                    foreach (var p in b.EnumerateObject())
                    {
                        var deps = new List<string>();
                        foreach (var d in p.Value.EnumerateArray()) deps.Add(d.GetString());
                        m.bundles[p.Name] = deps.ToArray();
                    }
            return m;
        }

        public string[] GetDirectDependencies(string assetBundleName)
            => bundles.TryGetValue(assetBundleName, out var d) ? (string[])d.Clone() : new string[0];
        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            var todo = new Queue<string>(GetDirectDependencies(assetBundleName));
            while (todo.Count > 0)
            {
                var d = todo.Dequeue();
                if (d == assetBundleName || all.Contains(d)) continue;
                all.Add(d);
                foreach (var x in GetDirectDependencies(d)) todo.Enqueue(x);
            }
            return all.ToArray();
        }
    }
}
